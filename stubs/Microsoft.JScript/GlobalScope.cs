// Stand-in for the JScript .NET runtime (Microsoft.JScript.dll), which mono does not have:
// the engine and the global scope that a compiled JScript .NET program runs in.
namespace Microsoft.JScript
{
    public interface IActivationObject
    {
        object GetDefaultThisObject();
    }

    public class GlobalScope : IActivationObject
    {
        public Vsa.VsaEngine engine;

        public GlobalScope(GlobalScope parent, Vsa.VsaEngine engine)
        {
            this.engine = engine;
        }

        /// <summary>
        /// A function called without an object gets the global scope as this.
        /// </summary>
        public object GetDefaultThisObject()
        {
            return this;
        }
    }
}

namespace Microsoft.JScript.Vsa
{
    public class VsaEngine
    {
        private GlobalScope globalScope;

        public static GlobalScope CreateEngineAndGetGlobalScope(bool fast, string[] assemblyNames)
        {
            VsaEngine engine = new VsaEngine();
            engine.globalScope = new GlobalScope(null, engine);
            return engine.globalScope;
        }

        /// <summary>
        /// The compiled functions keep no scopes of their own here, so the top is the global scope.
        /// </summary>
        public object ScriptObjectStackTop()
        {
            return globalScope;
        }
    }
}
