/*
 * Wraps the native SAT library libsatid.dll behind the operations that SATBase declares as
 * overridable. Each public override reads the inherited NumeroSessao and CodigoAtivacao and passes
 * them, with its own arguments, to a private extern of the same name. It then copies the returned
 * native pointer into a managed string with Marshal.PtrToStringAnsi. The class keeps no state of
 * its own, so the order of calls and the meaning of the returned text are left to the native
 * library and to callers.
 */
using System;

namespace Evvinor.SAT.Fabricante
{
    /// <summary>
    /// Implementação do SAT para o fabricante Control ID
    /// </summary>
    public class Control_ID : Abstract.SATBase
    {
        #region Funcoes

        /// <summary>
        /// Each extern binds by name to an export of libsatid.dll using stdcall, so its parameter
        /// count, types and order must match the native function exactly; the compiler cannot check
        /// this. The DLL is loaded at the first extern call, so a missing library or export throws
        /// DllNotFoundException or EntryPointNotFoundException from that call, not from the
        /// constructor. LPStr sends each string as a null-terminated ANSI char pointer, and a null
        /// string becomes a null pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libsatid.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr AssociarAssinatura(int numeroSessao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string codigoDeAtivacao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string CNPJvalue, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string assinaturaCNPJs);

        /// <summary>
        /// Here the native order puts subComando before the activation code, unlike the other
        /// externs, so this declaration and the AtivarSAT wrapper must change together.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libsatid.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr AtivarSAT(int numeroSessao, int subComando, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string codigoDeAtivacao, 
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string CNPJ, int cUF);

        [System.Runtime.InteropServices.DllImport("libsatid.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr AtualizarSoftwareSAT(int numeroSessao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string codigoDeAtivacao);

        [System.Runtime.InteropServices.DllImport("libsatid.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr BloquearSAT(int numeroSessao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string codigoDeAtivacao);

        [System.Runtime.InteropServices.DllImport("libsatid.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr CancelarUltimaVenda(int numeroSessao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string codigoDeAtivacao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string chave, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string dadosCancelamento);

        [System.Runtime.InteropServices.DllImport("libsatid.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr ComunicarCertificadoICPBRASIL(int numeroSessao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string codigoDeAtivacao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string certificado);

        [System.Runtime.InteropServices.DllImport("libsatid.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr ConfigurarInterfaceDeRede(int numeroSessao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string codigoDeAtivacao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string dadosConfiguracao);

        [System.Runtime.InteropServices.DllImport("libsatid.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr ConsultarNumeroSessao(int numeroSessao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string codigoDeAtivacao, int cNumeroDeSessao);

        /// <summary>
        /// This is the only extern that takes no activation code; it receives just the session
        /// number.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libsatid.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr ConsultarSAT(int numeroSessao);

        [System.Runtime.InteropServices.DllImport("libsatid.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr ConsultarStatusOperacional(int numeroSessao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string codigoDeAtivacao);

        [System.Runtime.InteropServices.DllImport("libsatid.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr DesbloquearSAT(int numeroSessao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string codigoDeAtivacao);

        [System.Runtime.InteropServices.DllImport("libsatid.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr EnviarDadosVenda(int numeroSessao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string codigoDeAtivacao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string dadosVenda);

        [System.Runtime.InteropServices.DllImport("libsatid.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr ExtrairLogs(int numeroSessao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string codigoDeAtivacao);

        [System.Runtime.InteropServices.DllImport("libsatid.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr TesteFimAFim(int numeroSessao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string codigoDeAtivacao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string dadosVenda);

        /// <summary>
        /// All four strings, opcao included, are marshaled as ANSI text, so the option travels as
        /// characters and not as a number.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libsatid.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr TrocarCodigoDeAtivacao(int numeroSessao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string codigoDeAtivacao, 
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string opcao, 
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string novoCodigo, 
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string confNovoCodigo);

        #endregion Funcoes

        #region Construtores
        /// <summary>
        /// Passes both arguments to the SATBase constructor and does nothing else, because every
        /// call reads its session and activation code from inherited members.
        /// </summary>
        public Control_ID(Enuns.Fabricante fabricante, string codigoAtivacao) : base(fabricante, codigoAtivacao)
        {

        }
        #endregion Construtores

        #region Metodos

        /// <summary>
        /// Overload resolution sends this call to the four-argument extern and not back to this
        /// two-argument override; if the two parameter lists were the same, the method would call
        /// itself. PtrToStringAnsi copies the text at the returned pointer into a new managed
        /// string and gives null when the pointer is zero.
        /// </summary>
        public override string AssociarAssinatura(string CNPJvalue, string assinaturaCNPJs)
        {
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(AssociarAssinatura(NumeroSessao, CodigoAtivacao, CNPJvalue, assinaturaCNPJs));
        }

        /// <summary>
        /// The arguments follow the extern's order, not this method's: AtivarSAT(1, cnpj, 35) sends
        /// (NumeroSessao, 1, CodigoAtivacao, cnpj, 35).
        /// </summary>
        public override string AtivarSAT(int subComando, string CNPJ, int cUF)
        {
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(AtivarSAT(NumeroSessao, subComando, CodigoAtivacao, CNPJ, cUF));
        }

        /// <summary>
        /// Sends only the session and activation code; DesbloquearSAT, ConsultarStatusOperacional
        /// and ExtrairLogs have the same two-argument shape.
        /// </summary>
        public override string BloquearSAT()
        {
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(BloquearSAT(NumeroSessao, CodigoAtivacao));
        }

        /// <summary>
        /// Nothing is checked on the managed side, so an empty chave reaches the library as a
        /// pointer to a lone terminator and a null one as a null pointer.
        /// </summary>
        public override string CancelarUltimaVenda(string chave, string dadosCancelamento)
        {
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(CancelarUltimaVenda(NumeroSessao, CodigoAtivacao, chave, dadosCancelamento));
        }

        public override string ConfigurarInterfaceDeRede(string dadosConfiguracao)
        {
           return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ConfigurarInterfaceDeRede(NumeroSessao, CodigoAtivacao, dadosConfiguracao));
        }

        /// <summary>
        /// NumeroSessao identifies this call, while cNumeroDeSessao is the caller's value and is
        /// passed unchanged as the third argument.
        /// </summary>
        public override string ConsultarNumeroSessao(int cNumeroDeSessao)
        {
           return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ConsultarNumeroSessao(NumeroSessao, CodigoAtivacao, cNumeroDeSessao));
        }

        public override string ConsultarSAT()
        {
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ConsultarSAT(NumeroSessao));
        }

        public override string ConsultarStatusOperacional()
        {
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ConsultarStatusOperacional(NumeroSessao, CodigoAtivacao));
        }

        public override string DesbloquearSAT()
        {
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(DesbloquearSAT(NumeroSessao, CodigoAtivacao));
        }

        /// <summary>
        /// The sale text is converted to the system ANSI code page before the call, so characters
        /// outside that code page do not arrive unchanged; the reply is decoded with the same code
        /// page.
        /// </summary>
        public override string EnviarDadosVenda(string dadosVenda)
        {
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(EnviarDadosVenda(NumeroSessao, CodigoAtivacao, dadosVenda));
        }

        public override string ExtrairLogs()
        {
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ExtrairLogs(NumeroSessao, CodigoAtivacao));
        }

        /// <summary>
        /// This has the same argument shape as EnviarDadosVenda: session, activation code and one
        /// sale text.
        /// </summary>
        public override string TesteFimAFim(string dadosVenda)
        {
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(TesteFimAFim(NumeroSessao, CodigoAtivacao, dadosVenda));
        }

        /// <summary>
        /// This sends the current CodigoAtivacao with the new code and its confirmation, but it
        /// does not reassign CodigoAtivacao, so later calls still send the value held by the base.
        /// </summary>
        public override string TrocarCodigoDeAtivacao(string opcao, string novoCodigo, string confNovoCodigo)
        {
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(TrocarCodigoDeAtivacao(NumeroSessao, CodigoAtivacao, opcao, novoCodigo, confNovoCodigo));
        }
        #endregion Metodos
    }
}
