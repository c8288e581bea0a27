// Stand-in for Telerik's ChildrenOfType extension (Telerik.Windows.Controls, not served here):
// the descendants of an element in the visual tree that are of a given type.
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    public static class ChildrenOfTypeExtensions
    {
        public static IEnumerable<T> ChildrenOfType<T>(this DependencyObject element)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(element, i);
                if (child is T)
                    yield return (T)(object)child;
                foreach (T descendant in child.ChildrenOfType<T>())
                    yield return descendant;
            }
        }
    }
}
