using System;
using XMLSpredGear.Headers;

namespace XMLSpredGear.Attributes
{
    /// <summary>
    /// Can be applied to classes, more than once, and is not inherited.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = true)]
    public sealed class StyleAttribute : Attribute
    {
        readonly Styles positionalString;
        private int j;
        public StyleAttribute(Styles headerstyle)
        {
            this.positionalString = headerstyle;
        }

        public Styles Styles
        {
            get { return positionalString; }
        }

        public int NamedInt
        {
            get { return this.j; }
            set { this.j = value; }
        }
    }
}
