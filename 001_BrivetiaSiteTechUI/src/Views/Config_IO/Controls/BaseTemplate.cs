/*
 * Serves as a base for setting controls. It keeps an IsDirty dependency property and lets a
 * derived control report a user change by raising a bubbling routed event. UserUpdatedControl
 * passes the control itself as the target to UserUpdatedControlStartedEvent, which builds the
 * arguments, tags them with UserUpdatedControlEvent, raises them synchronously and returns them.
 * SettingConfirmed attaches and detaches handlers for that same event.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Brivetia.SiteTech.UI.Views.Config_IO.Controls
{
    public class BaseTemplate : UserControl
    {
          static BaseTemplate()
        {
            // Registration happens once in the static constructor, before any instance exists;
            // with no metadata given, IsDirty reads false until it is set.
            dependencyPropertyMap = DependencyProperty.Register("IsDirty", typeof(bool), typeof(Views.Config_IO.Controls.RadioButtonTemplate), null);

            BaseTemplate.UserUpdatedControlEvent = EventManager.RegisterRoutedEvent("UserUpdatedControl", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(UserControl));
        }

        
        public BaseTemplate()
        {
        }

     

        protected static readonly DependencyProperty dependencyPropertyMap;

        public bool IsDirty
        {
            get
            {
                return (bool)GetValue(dependencyPropertyMap);
            }
            set
            {
                SetValue(dependencyPropertyMap, value);
            }

        }
        protected RoutedEventArgs UserUpdatedControl(string controlType, string controlValue, string NextPage)
        {
            return UserUpdatedControlStartedEvent(this, controlType, controlValue,NextPage);
        }
        /// <summary>
        /// A null target returns null and raises nothing; otherwise the returned arguments can be
        /// inspected after every handler has run, for example to see whether one set Handled.
        /// </summary>
        internal static RoutedEventArgs UserUpdatedControlStartedEvent(UIElement target, string controlType, string controlValue, string NextPage)
        {
            if (target == null)
            {
                return null;
            }
            UpdatedControlEventArgs args = new UpdatedControlEventArgs(controlType,controlValue, NextPage);
            args.RoutedEvent = UserUpdatedControlEvent;
            RaiseEvent(target, args);
            return args;
        }
        private static void RaiseEvent(DependencyObject target, RoutedEventArgs args)
        {
            // Targets that are neither UIElement nor ContentElement are skipped silently.
            if (target is UIElement)
            {
                (target as UIElement).RaiseEvent(args);
            }
            else if (target is ContentElement)
            {
                (target as ContentElement).RaiseEvent(args);
            }
        }
        private static void AddHandler(DependencyObject element, RoutedEvent routedEvent, Delegate handler)
        {
            UIElement elem = element as UIElement;

            if (elem != null)
            {
                elem.AddHandler(routedEvent, handler);
                return;
            }
            ContentElement celem = element as ContentElement;
            if (celem != null)
            {
                celem.AddHandler(routedEvent, handler);
            }
     
        }
        private static void RemoveHandler(DependencyObject element, RoutedEvent routedEvent, Delegate handler)
        {
            UIElement elem = element as UIElement;

            if (elem != null)
            {
                elem.RemoveHandler(routedEvent, handler);
                return;
            }
            ContentElement celem = element as ContentElement;
            if (celem != null)
            {
                celem.RemoveHandler(routedEvent, handler);
            }

        }

        public static readonly RoutedEvent UserUpdatedControlEvent;
        public event RoutedEventHandler SettingConfirmed
        {
            // These two-argument calls go to the inherited UIElement instance methods, not the
            // static helpers, so handlers hear events raised on this control or bubbling up from
            // its children.
            add { AddHandler(BaseTemplate.UserUpdatedControlEvent, value); }
            remove { RemoveHandler(BaseTemplate.UserUpdatedControlEvent, value); }
        }

     
    }
}
