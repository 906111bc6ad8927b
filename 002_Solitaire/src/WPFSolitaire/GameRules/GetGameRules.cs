namespace WPFSolitaire.GameRules
{
    static class GetGameRules
    {
        /// <summary>
        /// Only subclasses of BaseGameRules that carry a GameRuleAttribute are listed, under the
        /// first attribute's Name. A name already in the list makes Add throw.
        /// </summary>
        private static void ReflectOnAssembly(System.Reflection.Assembly assm,
            ref System.Collections.Generic.SortedList<string, System.Type> gameList)
        {
            System.Type[] classes = assm.GetTypes();
            for (int classno = 0; classno < classes.Length; classno += 1)
            {
                System.Type c = classes[classno];
                if (c.IsSubclassOf(typeof(Solitaire.Legacy.BaseGameRules)))
                {
                    object[] v = c.GetCustomAttributes(typeof(Solitaire.Legacy.GameRuleAttribute), false);
                    if (0 < v.Length)
                    {
                        gameList.Add(((Solitaire.Legacy.GameRuleAttribute)v[0]).Name, c);
                    }
                }
            }
        }

        /// <summary>
        /// Returns rule types keyed and sorted by rule name, from this assembly first and then from
        /// each DLL in the application's folder that loads as an assembly.
        /// </summary>
        internal static System.Collections.Generic.SortedList<string, System.Type> GetRules()
        {
            System.Collections.Generic.SortedList<string, System.Type> results =
                new System.Collections.Generic.SortedList<string, System.Type>();

            // first, assume that rules are in current assembly
            System.Reflection.Assembly assm =
                System.Reflection.Assembly.GetExecutingAssembly();
            ReflectOnAssembly(assm, ref results);
            
            // now iterate though all the dlls
            string[] strDLLFiles = System.IO.Directory.GetFiles(System.AppDomain.CurrentDomain.BaseDirectory, "*.dll");
            for (int fileno = 0; fileno < strDLLFiles.Length; ++fileno)
            {
                System.IO.FileInfo fi =
                    new System.IO.FileInfo(strDLLFiles[fileno]);
                // remove extension
                string strNoDotDLLName =
                    fi.Name.Substring(0, fi.Name.Length - 4);
                // load this "Assembly"
                System.Reflection.Assembly anotherAssembly;
                try
                {
                    anotherAssembly = System.Reflection.Assembly.Load(strNoDotDLLName);
                }
                catch (System.Exception ex) when (ex is System.IO.IOException || ex is System.BadImageFormatException)
                {
                    // A native DLL, or one the runtime does not load by name, holds no rules.
                    continue;
                }
                // The reference comparison skips the executing assembly, so its rules are not
                // added twice.
                if ((object)anotherAssembly != (object)assm)
                {
                    // only search this assembly once of course!
                    ReflectOnAssembly(anotherAssembly, ref results);
                }
            }

            return results;
        }
    }
}
