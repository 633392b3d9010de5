namespace Evvinor.SAT
{
    /// <summary>
    /// Classe de constantes, Ajuda tambem a nao deixar o codigo cheio de strings ou numeros perdidos pelo codigo
    /// https://msdn.microsoft.com/en-us/library/ms229043.aspx
    /// </summary>
    public static class Constants
    {
        #region LibaryFiles

        /// <summary>
        /// Refere-se a todos os nomes das dlls utilizadas no projeto
        /// </summary>
        public static class LibaryFiles
        {
            /// <summary>
            /// Several makers share one file name: dllsat.dll, and SAT.dll for Jetway, Kryptus,
            /// Tanca and, case-insensitively on Windows, the emulator. These names carry no path,
            /// so once a process has loaded one of them it gets that same module for the others.
            /// </summary>
            public const string Bematech = "bemasat.dll";
            public const string Control_ID = "libsatid.dll";
            public const string Daruma = "dllsat.dll";
            public const string Dimep = "dllsat.dll";
            public const string Elgin = "dllsat.dll";
            public const string Elgin_II = "dllsat.dll";
            public const string Elgin_Smart = "dllsat.dll";
            public const string Emulador = "SAT.DLL";
            public const string Epson = "SAT-A10.dll";
            public const string Jetway = "SAT.dll";
            public const string Kryptus = "SAT.dll";
            public const string Nitere = "dllsat.dll";
            public const string Sweda = "SATDLL.dll";
            public const string Tanca = "SAT.dll";
            public const string Gertec = "GERSAT.dll";

            /// <summary>
            /// All MFe entries point to mfe.dll, so the same sharing applies.
            /// </summary>
            public const string MFE_Elgin_Smart = "mfe.dll";
            public const string MFE_Tanca = "mfe.dll";
            public const string MFE_Gertec = "mfe.dll";
        }
        #endregion
    }
}
