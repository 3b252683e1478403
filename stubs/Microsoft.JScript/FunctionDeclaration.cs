// Stand-in for the JScript .NET runtime (Microsoft.JScript.dll), which mono does not have:
// what a compiled JScript .NET program declares of its functions and imports.
using System;
using System.Reflection;
using Microsoft.JScript.Vsa;

namespace Microsoft.JScript
{
    public static class Import
    {
        /// <summary>
        /// The compiler has already bound every imported name in the compiled code, so nothing is
        /// left to look up at run time.
        /// </summary>
        public static void JScriptImport(string name, VsaEngine engine)
        {
        }
    }

    public static class FunctionDeclaration
    {
        public static ScriptFunction JScriptFunctionDeclaration(RuntimeTypeHandle handle, string name, string method_name, string[] formal_parameters, JSLocalField[] fields, bool must_save_stack_locals, bool hasArgumentsObject, string text, object declaringObject, VsaEngine engine)
        {
            return new ScriptFunction(name, Type.GetTypeFromHandle(handle).GetMethod(method_name));
        }
    }

    /// <summary>
    /// A declared function: its name and the compiled method behind it.
    /// </summary>
    public class ScriptFunction
    {
        public readonly string name;
        public readonly MethodInfo method;

        public ScriptFunction(string name, MethodInfo method)
        {
            this.name = name;
            this.method = method;
        }
    }

    /// <summary>
    /// A function's local variable, described for a debugger; the compiled method holds the value.
    /// </summary>
    public class JSLocalField
    {
        public JSLocalField(string name, RuntimeTypeHandle handle, int slotNumber)
        {
        }
    }

    [Flags]
    public enum JSFunctionAttributeEnum
    {
        HasThisObject = 1,
        HasEngine = 2,
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class JSFunctionAttribute : Attribute
    {
        public readonly JSFunctionAttributeEnum attributes;

        public JSFunctionAttribute(JSFunctionAttributeEnum value)
        {
            attributes = value;
        }
    }
}
