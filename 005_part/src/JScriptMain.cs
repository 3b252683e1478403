using Microsoft.JScript.Vsa;

/// <summary>
/// The start of the JScript .NET program: the engine and its global scope, then the script.
/// </summary>
public class JScriptMain {
    [System.STAThreadAttribute()]
    public static void Main(System.String[] args) {
        new FileMd5Scope(VsaEngine.CreateEngineAndGetGlobalScope(true, new string[0])).RunScript();
    }
}
