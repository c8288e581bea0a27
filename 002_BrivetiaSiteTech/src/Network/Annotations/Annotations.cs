using System;

// ReSharper disable CheckNamespace
namespace Brivetia.SiteTech.Network.Annotations
{
    /// <summary>
    /// Indicates that the value of the marked element could be <c>null</c> sometimes,
    /// so the check for <c>null</c> is necessary before its usage
    /// </summary>
    /// <example><code>
    /// [CanBeNull] public object Test() { return null; }
    /// public void UseTest() {
    ///   var p = Test();
    ///   var s = p.ToString(); // Warning: Possible 'System.NullReferenceException'
    /// }
    /// </code></example>
    [AttributeUsage( AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field |
                     AttributeTargets.Parameter | AttributeTargets.Delegate, AllowMultiple = false, Inherited = true )]
    public sealed class CanBeNullAttribute : Attribute { }

    /// <summary>
    /// Indicates that the value of the marked element can never be <c>null</c>
    /// </summary>
    /// <example><code>
    /// [NotNull] public object Foo() {
    ///   return null;
    /// }
    /// </code></example>
    [AttributeUsage( AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field |
                     AttributeTargets.Parameter | AttributeTargets.Delegate, AllowMultiple = false, Inherited = true )]
    public sealed class NotNullAttribute : Attribute { }

    /// <summary>
    /// Indicates that the marked method builds a string by format pattern and (optional) arguments.
    /// The parameter named by <see cref="FormatParameterName"/> holds the format string.
    /// </summary>
    [AttributeUsage( AttributeTargets.Constructor | AttributeTargets.Method, AllowMultiple = false, Inherited = true )]
    public sealed class StringFormatMethodAttribute : Attribute
    {
        /// <summary>
        /// Names the parameter that holds the format string.
        /// </summary>
        public StringFormatMethodAttribute( string formatParameterName ) { FormatParameterName = formatParameterName; }

        public string FormatParameterName { get; private set; }
    }

    /// <summary>
    /// Indicates that the function argument should be string literal and match one
    /// of the parameters of the caller function. For example, ReSharper annotates
    /// the parameter of <see cref="System.ArgumentNullException"/>.
    /// </summary>
    /// <example><code>
    /// void Foo(string param) {
    ///   if (param == null)
    ///     throw new ArgumentNullException("par"); // Warning: Cannot resolve symbol
    /// }
    /// </code></example>
    [AttributeUsage( AttributeTargets.Parameter, AllowMultiple = false, Inherited = true )]
    public sealed class InvokerParameterNameAttribute : Attribute { }

    /// <summary>
    /// Indicates that the method is contained in a type that implements
    /// <see cref="System.ComponentModel.INotifyPropertyChanged"/> interface
    /// and this method is used to notify that some property value changed.
    /// </summary>
    /// <remarks>
    /// The method should be non-static and conform to one of the supported signatures:
    /// <list>
    /// <item><description><c>NotifyChanged(string)</c></description></item>
    /// <item><description><c>NotifyChanged(params string[])</c></description></item>
    /// <item><description><c>NotifyChanged{T}(Expression{Func{T}})</c></description></item>
    /// <item><description><c>NotifyChanged{T,U}(Expression{Func{T,U}})</c></description></item>
    /// <item><description><c>SetProperty{T}(ref T, T, string)</c></description></item>
    /// </list>
    /// </remarks>
    /// <example><code>
    /// [NotifyPropertyChangedInvocator]
    /// protected virtual void NotifyChanged(string propertyName) { ... }
    ///
    /// private string _name;
    ///
    /// public string Name {
    ///   get { return _name; }
    ///   set { _name = value; NotifyChanged("LastName"); } /* Warning */
    /// }
    /// </code>
    /// Examples of generated notifications:
    /// <list>
    /// <item><description><c>NotifyChanged("Property")</c></description></item>
    /// <item><description><c>NotifyChanged(() =&gt; Property)</c></description></item>
    /// <item><description><c>NotifyChanged((VM x) =&gt; x.Property)</c></description></item>
    /// <item><description><c>SetProperty(ref myField, value, "Property")</c></description></item>
    /// </list>
    /// </example>
    [AttributeUsage( AttributeTargets.Method, AllowMultiple = false, Inherited = true )]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
        /// <summary>
        /// Without a name the notifying method takes its property name from the call.
        /// </summary>
        public NotifyPropertyChangedInvocatorAttribute() { }
        /// <summary>
        /// The name says which parameter of the method carries the property name.
        /// </summary>
        public NotifyPropertyChangedInvocatorAttribute( [NotNull] string parameterName ) { ParameterName = parameterName; }

        [NotNull]
        public string ParameterName { get; private set; }
    }

    /// <summary>
    /// Indicates whether the marked element should be localized or not.
    /// </summary>
    [AttributeUsage( AttributeTargets.All, AllowMultiple = false, Inherited = true )]
    public sealed class LocalizationRequiredAttribute : Attribute
    {
        /// <summary>
        /// With no argument, localization is required.
        /// </summary>
        public LocalizationRequiredAttribute() : this( true ) { }
        public LocalizationRequiredAttribute( bool required ) { Required = required; }

        /// <summary>
        /// False marks an element that should not be localized.
        /// </summary>
        public bool Required { get; private set; }
    }

    /// <summary>
    /// Indicates that the value of the marked type (or its derivatives)
    /// cannot be compared using '==' or '!=' operators and <c>Equals()</c>
    /// should be used instead.
    /// </summary>
    [AttributeUsage( AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface, AllowMultiple = false, Inherited = true )]
    public sealed class CannotApplyEqualityOperatorAttribute : Attribute { }
}
