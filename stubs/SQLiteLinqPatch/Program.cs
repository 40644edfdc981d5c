// Stands in for a build of System.Data.SQLite.Linq made for System.Data.SQLite 2.0.4, which the
// package feed does not serve. System.Data.SQLite.Linq 1.0.115.5 (the EF4 provider services) calls
// SQLiteConnection.ParseConnectionString(string, bool, bool), which 2.0.4 holds as
// ParseConnectionString(string, bool, bool, bool strict). This tool rewrites that call with
// Mono.Cecil: it pushes strict = false, calls the 4-argument method and points the assembly
// reference at System.Data.SQLite 2.0.4.0 (same key). The patched DLL is a build output.
// Its second job makes the SQLite database file from the tracked SQL script.
//
//   SQLiteLinqPatch patch <System.Data.SQLite.Linq.dll> <System.Data.SQLite.dll> <output dll>
//   SQLiteLinqPatch makedb <script.sql> <output db>
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using Mono.Cecil;
using Mono.Cecil.Cil;

namespace SQLiteLinqPatch
{
    /// <summary>
    /// 构建工具：改写System.Data.SQLite.Linq的一处调用；由SQL脚本生成数据库文件
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length == 4 && args[0] == "patch")
                return Patch(args[1], args[2], args[3]);
            if (args.Length == 3 && args[0] == "makedb")
                return MakeDb(args[1], args[2]);
            Console.Error.WriteLine("usage: patch <linq dll> <sqlite dll> <out dll> | makedb <sql> <out db>");
            return 2;
        }

        /// <summary>
        /// 把ParseConnectionString(string,bool,bool)的调用改为2.0.4的4参数版本
        /// </summary>
        static int Patch(string linqPath, string sqlitePath, string outPath)
        {
            ModuleDefinition sqlite = ModuleDefinition.ReadModule(sqlitePath);
            MethodDefinition target = sqlite.GetType("System.Data.SQLite.SQLiteConnection").Methods.Single(m =>
                m.Name == "ParseConnectionString" && m.Parameters.Count == 4 &&
                m.Parameters[0].ParameterType.FullName == "System.String");

            ModuleDefinition linq = ModuleDefinition.ReadModule(linqPath);
            AssemblyNameReference reference = linq.AssemblyReferences.Single(r => r.Name == "System.Data.SQLite");
            reference.Version = sqlite.Assembly.Name.Version;

            MethodReference newCall = linq.ImportReference(target);
            int patched = 0;
            foreach (MethodDefinition method in linq.Types.SelectMany(AllTypes).SelectMany(t => t.Methods).Where(m => m.HasBody))
            {
                ILProcessor il = method.Body.GetILProcessor();
                foreach (Instruction call in method.Body.Instructions.ToList())
                {
                    MethodReference callee = call.Operand as MethodReference;
                    if (call.OpCode != OpCodes.Call || callee == null || callee.Name != "ParseConnectionString" ||
                        callee.DeclaringType.FullName != "System.Data.SQLite.SQLiteConnection" || callee.Parameters.Count != 3)
                        continue;
                    il.InsertBefore(call, il.Create(OpCodes.Ldc_I4_0));
                    call.Operand = newCall;
                    patched++;
                }
            }
            if (patched == 0)
            {
                Console.Error.WriteLine("ParseConnectionString(string,bool,bool) not found in " + linqPath);
                return 1;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(outPath)));
            linq.Write(outPath);
            Console.WriteLine("patched {0} call(s): {1}", patched, outPath);
            return 0;
        }

        static System.Collections.Generic.IEnumerable<TypeDefinition> AllTypes(TypeDefinition type)
        {
            return new[] { type }.Concat(type.NestedTypes.SelectMany(AllTypes));
        }

        /// <summary>
        /// 执行SQL脚本，生成新的数据库文件
        /// </summary>
        static int MakeDb(string sqlPath, string dbPath)
        {
            string full = Path.GetFullPath(dbPath);
            Directory.CreateDirectory(Path.GetDirectoryName(full));
            if (File.Exists(full))
                File.Delete(full);
            string sql = File.ReadAllText(sqlPath, Encoding.UTF8);
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + full.Replace('\\', '/')))
            {
                conn.Open();
                using (SQLiteTransaction tran = conn.BeginTransaction())
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn, tran))
                {
                    cmd.ExecuteNonQuery();
                    tran.Commit();
                }
            }
            Console.WriteLine("made " + full);
            return 0;
        }
    }
}
