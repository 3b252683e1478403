// Stand-in for the JScript .NET runtime (Microsoft.JScript.dll), which mono does not have:
// the built-in Array, String and RegExp objects, late binding, comparison and conversion.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.JScript.Vsa;

namespace Microsoft.JScript
{
    public static class GlobalObject
    {
        public static ArrayConstructor Array { get; } = new ArrayConstructor();
        public static StringConstructor String { get; } = new StringConstructor();
        public static RegExpConstructor RegExp { get; } = new RegExpConstructor();
    }

    public class ArrayConstructor
    {
        /// <summary>
        /// new Array: an empty array.
        /// </summary>
        public ArrayObject CreateInstance()
        {
            return new ArrayObject();
        }
    }

    /// <summary>
    /// A JScript array: any number may index it, and an element never set reads as null.
    /// </summary>
    public class ArrayObject
    {
        private readonly Dictionary<double, object> elements = new Dictionary<double, object>();

        public object this[double index]
        {
            get
            {
                object value;
                return elements.TryGetValue(index, out value) ? value : null;
            }
            set { elements[index] = value; }
        }
    }

    public class StringConstructor
    {
        /// <summary>
        /// new String: the empty string.
        /// </summary>
        public string CreateInstance()
        {
            return "";
        }
    }

    public class RegExpConstructor
    {
        /// <summary>
        /// new RegExp(source, flags); the flag g makes replace change every match.
        /// </summary>
        public RegExpObject CreateInstance(string source, string flags)
        {
            return new RegExpObject(new Regex(source), flags.Contains("g"));
        }
    }

    public class RegExpObject
    {
        internal readonly Regex regex;
        internal readonly bool global;

        internal RegExpObject(Regex regex, bool global)
        {
            this.regex = regex;
            this.global = global;
        }
    }

    public static class StringPrototype
    {
        public static string replace(object thisob, object regExp, object replaceValue)
        {
            RegExpObject pattern = (RegExpObject)regExp;
            return pattern.regex.Replace(Convert.ToString(thisob, true), Convert.ToString(replaceValue, true), pattern.global ? -1 : 1);
        }

        public static string toLowerCase(object thisob)
        {
            return Convert.ToString(thisob, true).ToLowerInvariant();
        }
    }

    /// <summary>
    /// A member looked up by name when the script runs.
    /// </summary>
    public class LateBinding
    {
        public object obj;
        private readonly string name;

        public LateBinding(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// The property of obj with this name, case aside: "length" of a .NET array is its Length.
        /// </summary>
        public object GetNonMissingValue()
        {
            return obj.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase).GetValue(obj, null);
        }

        /// <summary>
        /// val[arguments[0]] when brackets is set, as for args[i].
        /// </summary>
        public static object CallValue(object thisob, object val, object[] arguments, bool construct, bool brackets, VsaEngine engine)
        {
            return ((IList)val)[System.Convert.ToInt32(arguments[0])];
        }
    }

    public class Relational
    {
        public Relational(int operatorTok)
        {
        }

        /// <summary>
        /// A number whose sign orders v1 against v2; the caller applies its operator to it, and NaN
        /// fails every comparison.
        /// </summary>
        public double EvaluateRelational(object v1, object v2)
        {
            return System.Convert.ToDouble(v1) - System.Convert.ToDouble(v2);
        }
    }

    public static class Convert
    {
        public static object ToObject(object value, VsaEngine engine)
        {
            return value;
        }

        public static string ToString(object value, bool explicitOK)
        {
            return System.Convert.ToString(value);
        }
    }
}
