/*
 * Computes the MD5 digest of each file named on the command line and saves it as lowercase hex in
 * a file beside it. RunScript imports the namespaces, builds script-function objects for main and
 * md5_c, and fills the static fields that both methods share. It then calls main. main reads the
 * static args, turns each argument after the first into a full path, and passes only existing
 * files to md5_c. RunScript must run before main, because main reads args and fails if it is
 * unset.
 */
using Microsoft.JScript;

[System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
public class FileMd5Scope : GlobalScope {
    /// <summary>
    /// The base scope gets the parent's own engine, so the imports and function declarations made
    /// later go to that same engine.
    /// </summary>
    public FileMd5Scope(GlobalScope parent) : 
            base(parent, parent.engine) {
    }
    
    public System.Object RunScript() {
        Microsoft.JScript.Import.JScriptImport("System", engine);
        Microsoft.JScript.Import.JScriptImport("System.IO", engine);
        Microsoft.JScript.Import.JScriptImport("System.Security.Cryptography", engine);
        // Builds a script-function object that holds main's source text and its local slots.
        // RunScript still calls the static main directly, not through this object.
        MainFunction = Microsoft.JScript.FunctionDeclaration.JScriptFunctionDeclaration(typeof(FileMd5Scope).TypeHandle, "main", "main", new string[0], new Microsoft.JScript.JSLocalField[] {
            new Microsoft.JScript.JSLocalField("filestream", typeof(Microsoft.JScript.ArrayObject).TypeHandle, 0), 
                new Microsoft.JScript.JSLocalField("i", typeof(double).TypeHandle, 1)}, false, false, "function main(){\r\n    var filestream = new Array;\r\n//ここで指定したファイルはexe" +
                "と同じフォルダか、多分path通っている場所を探す\r\n    for(var i=0;i<args.length;i++){\r\n    if(i===0)continue;\r\n    filestream[i]" +
                " = System.IO.Path.GetFullPath(args[i]);\r\n    if(File.Exists(filestream[i])){\r\n        md5_c(filestream[i]);}else{\r\n  " +
                "      continue;}\r\n    }\r\n}", null, engine);
        Md5Function = Microsoft.JScript.FunctionDeclaration.JScriptFunctionDeclaration(typeof(FileMd5Scope).TypeHandle, "md5_c", "md5_c", new string[] {
            "source_path"}, new Microsoft.JScript.JSLocalField[] {
            new Microsoft.JScript.JSLocalField("source_path", typeof(System.Object).TypeHandle, 0), 
                new Microsoft.JScript.JSLocalField("md5c", typeof(System.Security.Cryptography.MD5).TypeHandle, 1), 
                new Microsoft.JScript.JSLocalField("md5hash", typeof(System.Byte[]).TypeHandle, 2), 
                new Microsoft.JScript.JSLocalField("md5hash_base64", typeof(System.String).TypeHandle, 3), 
                new Microsoft.JScript.JSLocalField("to_sum_match", typeof(Microsoft.JScript.RegExpObject).TypeHandle, 4), 
                new Microsoft.JScript.JSLocalField("text4save", typeof(System.String).TypeHandle, 5), 
                new Microsoft.JScript.JSLocalField("md5_file", typeof(System.Object).TypeHandle, 6), 
                new Microsoft.JScript.JSLocalField("source_stream", typeof(System.IO.FileStream).TypeHandle, 7)}, false, false, "function md5_c(source_path){\r\n    var md5c = MD5.Create();\r\n// MD5ハッシュ値を求める\r\n    var source_stream = File.OpenRead(source_path);\r\n    var md5" +
                "hash = md5c.ComputeHash(source_stream);\r\n    source_stream.Close();\r\n    md5c.Clear();\r\n// もとめたハッシュ値をBASE64に変換せず16進で表示\r\n    var md5hash_base64 = BitConverter.ToStr" +
                "ing(md5hash);\r\n    var to_sum_match = new RegExp(\"-\",\"g\")\r\n    var text4save=md5hash_base64.replace(to_sum_match,\" \").toLowerCase();\r\n//" +
                "ファイル名の後ろに.md5を付けたファイルを元のファイルの隣に保存\r\n    kari_filename=source_path+\".md5\";\r\n    var md5_file=File.WriteAllT" +
                "ext(kari_filename,text4save);\r\n}", null, engine);
        // Element 0 of GetCommandLineArgs is the program itself, which is why main starts work at
        // index 1.
        args = System.Environment.GetCommandLineArgs();
        // Starts as an empty string object. Each md5_c call overwrites it, so after a run it holds
        // the last .md5 path written.
        kari_filename = Microsoft.JScript.GlobalObject.String.CreateInstance();
        // Gets its `this` from the scope at the top of the engine's stack, the same way main later
        // passes `this` to md5_c.
        main(((Microsoft.JScript.IActivationObject)(engine.ScriptObjectStackTop())).GetDefaultThisObject(), engine);
        return null;
    }
    
    [Microsoft.JScript.JSFunctionAttribute(Microsoft.JScript.JSFunctionAttributeEnum.HasThisObject | Microsoft.JScript.JSFunctionAttributeEnum.HasEngine)]
    public static void main(System.Object 
                @this, 
                    Microsoft.JScript.Vsa.VsaEngine engine) {
        Microsoft.JScript.ArrayObject filestream;
        double i;
        Microsoft.JScript.LateBinding lengthBinding = new Microsoft.JScript.LateBinding("length");
        Microsoft.JScript.Relational lessThan = new Microsoft.JScript.Relational(58);
        filestream = Microsoft.JScript.GlobalObject.Array.CreateInstance();
        i = 0;
        for (
        ; ; 
            i = (i + 1)) {
            // The binding is pointed at args again on every pass, so length is read afresh each
            // time rather than cached.
            lengthBinding.obj = Microsoft.JScript.Convert.ToObject(args, engine);
            // The loop stops once i is no longer below args.length. With the program plus two
            // files, length is 3, i takes 0, 1 and 2, and 0 is skipped.
            if (!(lessThan.EvaluateRelational(i, lengthBinding.GetNonMissingValue()) < 0)) {
                break;
            }
            if ((i == 0)) {
                continue;
            }
            // Reads args[i] through a late-bound index. GetFullPath resolves relative names
            // against the current working directory. Slot 0 of filestream is never set.
            filestream[i] = System.IO.Path.GetFullPath(Microsoft.JScript.Convert.ToString(Microsoft.JScript.LateBinding.CallValue(((Microsoft.JScript.IActivationObject)(engine.ScriptObjectStackTop())).GetDefaultThisObject(), 
                        args, new System.Object[] {
                            i}, false, true, engine), 
                        true));
            // Exists is false both for missing paths and for directories, so those arguments are
            // passed over without any message.
            if (System.IO.File.Exists(Microsoft.JScript.Convert.ToString(filestream[i], true))) {
                md5_c(((Microsoft.JScript.IActivationObject)(engine.ScriptObjectStackTop())).GetDefaultThisObject(), 
                        engine, 
                        filestream[i]);
            }
            else {
                continue;
            }
        }
    }
    
    [Microsoft.JScript.JSFunctionAttribute(Microsoft.JScript.JSFunctionAttributeEnum.HasThisObject | Microsoft.JScript.JSFunctionAttributeEnum.HasEngine)]
    public static void md5_c(System.Object 
                @this, 
                    Microsoft.JScript.Vsa.VsaEngine engine, 
                    System.Object source_path) {
        System.Security.Cryptography.MD5 md5c = System.Security.Cryptography.MD5.Create();
        // The stream and the hash object are closed once the hash is read, so each file is
        // released before the next one is opened.
        System.IO.FileStream source_stream = System.IO.File.OpenRead(Microsoft.JScript.Convert.ToString(source_path, 
                                true));
        // ComputeHash reads the stream to its end and returns 16 bytes.
        System.Byte[] md5hash = md5c.ComputeHash(source_stream);
        source_stream.Close();
        md5c.Clear();
        // BitConverter gives uppercase hex pairs joined by dashes, such as "0A-FF-3C".
        System.String md5hash_base64 = System.BitConverter.ToString(md5hash);
        Microsoft.JScript.RegExpObject to_sum_match = Microsoft.JScript.GlobalObject.RegExp.CreateInstance("-", "g");
        // The "g" flag replaces every dash, not just the first: "0A-FF-3C" becomes "0a ff 3c". For
        // 16 bytes this is 47 characters, 32 hex digits and 15 spaces, with no trailing newline.
        System.String text4save = Microsoft.JScript.StringPrototype.toLowerCase(Microsoft.JScript.StringPrototype.replace(md5hash_base64, 
                    to_sum_match, " "));
        // source_path is the full path, so the .md5 file lands beside the source with its whole
        // name kept: a.txt and a.log write a.txt.md5 and a.log.md5.
        kari_filename = (Microsoft.JScript.Convert.ToString(source_path, 
                        true) + ".md5");
        // WriteAllText replaces any existing .md5 file with the same name rather than appending to
        // it.
        System.IO.File.WriteAllText(Microsoft.JScript.Convert.ToString(kari_filename, 
                true), text4save);
    }
    
    /// <summary>
    /// Holds the string array from GetCommandLineArgs, typed as Object, so main reaches its length
    /// and elements through late binding.
    /// </summary>
    public static System.Object args;
    
    /// <summary>
    /// Shared output path, written by md5_c for each file it hashes.
    /// </summary>
    public static System.Object kari_filename;
    
    public static Microsoft.JScript.ScriptFunction MainFunction;
    
    public static Microsoft.JScript.ScriptFunction Md5Function;
}
