/*
 * Attribute that attaches a Styles value, fixed at construction, and a settable integer to a
 * class; several may be applied to one class, and derived classes do not inherit them.
 */
using System;
using XMLSpredGear.Headers;

namespace XMLSpredGear.Attributes
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = true)]
    public sealed class StyleAttribute : Attribute
    {
        readonly Styles sStyles;
        private int namedInt;
        public StyleAttribute(Styles headerstyle)
        {
            this.sStyles = headerstyle;
        }

        public Styles Styles
        {
            get { return sStyles; }
        }

        public int NamedInt
        {
            get { return this.namedInt; }
            set { this.namedInt = value; }
        }
    }
}
