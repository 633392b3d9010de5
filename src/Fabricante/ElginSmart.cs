/*
 * Wraps the native SAT library dllsat.dll behind the overridable operations of SATBase. Its
 * externs and overrides match those of Control_ID line for line and differ only in the library
 * name, so argument order and marshaling are the same in both classes. Each override takes the
 * inherited NumeroSessao and CodigoAtivacao, calls the private extern of the same name, and copies
 * the returned pointer into a managed string. The class holds no state of its own.
 */
using System;

namespace Evvinor.SAT.Fabricante
{
    /// <summary>
    /// Implementação do SAT para o fabricante Elgin Smart
    /// </summary>
    public class ElginSmart : Abstract.SATBase
    {
        #region Funcoes

        /// <summary>
        /// Every extern is bound by name to an export of dllsat.dll using stdcall, so its parameter
        /// list must match the native function in count, type and order; a mismatch goes unnoticed
        /// at compile time. The library is loaded at the first extern call, so a missing DLL or
        /// entry point throws from that call. LPStr marshals each string as a null-terminated ANSI
        /// char pointer, and null becomes a null pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dllsat.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr AssociarAssinatura(int numeroSessao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string codigoDeAtivacao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string CNPJvalue, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string assinaturaCNPJs);

        /// <summary>
        /// subComando comes before the activation code in this native signature, and the AtivarSAT
        /// wrapper reorders its arguments to fit, so the two must stay in step.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dllsat.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr AtivarSAT(int numeroSessao, int subComando, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string codigoDeAtivacao, 
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string CNPJ, int cUF);

        [System.Runtime.InteropServices.DllImport("dllsat.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr AtualizarSoftwareSAT(int numeroSessao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string codigoDeAtivacao);

        [System.Runtime.InteropServices.DllImport("dllsat.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr BloquearSAT(int numeroSessao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string codigoDeAtivacao);

        [System.Runtime.InteropServices.DllImport("dllsat.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr CancelarUltimaVenda(int numeroSessao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string codigoDeAtivacao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string chave, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string dadosCancelamento);

        [System.Runtime.InteropServices.DllImport("dllsat.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr ComunicarCertificadoICPBRASIL(int numeroSessao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string codigoDeAtivacao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string certificado);

        [System.Runtime.InteropServices.DllImport("dllsat.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr ConfigurarInterfaceDeRede(int numeroSessao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string codigoDeAtivacao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string dadosConfiguracao);

        [System.Runtime.InteropServices.DllImport("dllsat.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr ConsultarNumeroSessao(int numeroSessao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string codigoDeAtivacao, int cNumeroDeSessao);

        /// <summary>
        /// Unlike every other extern here, this one takes only the session number and no activation
        /// code.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dllsat.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr ConsultarSAT(int numeroSessao);

        [System.Runtime.InteropServices.DllImport("dllsat.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr ConsultarStatusOperacional(int numeroSessao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string codigoDeAtivacao);

        [System.Runtime.InteropServices.DllImport("dllsat.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr DesbloquearSAT(int numeroSessao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string codigoDeAtivacao);

        [System.Runtime.InteropServices.DllImport("dllsat.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr EnviarDadosVenda(int numeroSessao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string codigoDeAtivacao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string dadosVenda);

        [System.Runtime.InteropServices.DllImport("dllsat.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr ExtrairLogs(int numeroSessao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string codigoDeAtivacao);

        [System.Runtime.InteropServices.DllImport("dllsat.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr TesteFimAFim(int numeroSessao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string codigoDeAtivacao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string dadosVenda);

        /// <summary>
        /// All four strings, opcao included, are sent as ANSI characters, not as numbers.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dllsat.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr TrocarCodigoDeAtivacao(int numeroSessao, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string codigoDeAtivacao, 
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string opcao, 
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string novoCodigo, 
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string confNovoCodigo);

        #endregion Funcoes

        #region Construtores
        /// <summary>
        /// Forwards both arguments to the SATBase constructor and adds nothing, since each call
        /// reads its session and activation code from inherited members.
        /// </summary>
        public ElginSmart(Enuns.Fabricante fabricante, string codigoAtivacao) : base(fabricante, codigoAtivacao)
        {

        }
        #endregion Construtores

        #region Metodos

        /// <summary>
        /// The call resolves to the four-argument extern because its parameter count differs from
        /// this override's; with identical parameter lists the method would recurse into itself.
        /// PtrToStringAnsi copies the null-terminated reply into a new managed string and returns
        /// null for a zero pointer.
        /// </summary>
        public override string AssociarAssinatura(string CNPJvalue, string assinaturaCNPJs)
        {
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(AssociarAssinatura(NumeroSessao, CodigoAtivacao, CNPJvalue, assinaturaCNPJs));
        }

        /// <summary>
        /// The arguments are reordered to match the extern: AtivarSAT(2, cnpj, 41) sends
        /// (NumeroSessao, 2, CodigoAtivacao, cnpj, 41).
        /// </summary>
        public override string AtivarSAT(int subComando, string CNPJ, int cUF)
        {
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(AtivarSAT(NumeroSessao, subComando, CodigoAtivacao, CNPJ, cUF));
        }

        /// <summary>
        /// Only the session and activation code are sent, as in DesbloquearSAT,
        /// ConsultarStatusOperacional and ExtrairLogs.
        /// </summary>
        public override string BloquearSAT()
        {
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(BloquearSAT(NumeroSessao, CodigoAtivacao));
        }

        /// <summary>
        /// There is no managed-side check, so an empty string arrives as a pointer to a lone
        /// terminator and null arrives as a null pointer.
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
        /// The inherited NumeroSessao identifies this call, and the caller's cNumeroDeSessao is
        /// passed on unchanged as a separate third argument.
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
        /// The sale text goes through the system ANSI code page on the way in, and the reply comes
        /// back the same way, so characters outside that code page do not arrive unchanged.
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
        /// This uses the same argument shape as EnviarDadosVenda: session, activation code and one
        /// sale text.
        /// </summary>
        public override string TesteFimAFim(string dadosVenda)
        {
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(TesteFimAFim(NumeroSessao, CodigoAtivacao, dadosVenda));
        }

        /// <summary>
        /// The current CodigoAtivacao is sent with the new code and its confirmation, but this
        /// method does not reassign it, so later calls keep sending the value held by the base.
        /// </summary>
        public override string TrocarCodigoDeAtivacao(string opcao, string novoCodigo, string confNovoCodigo)
        {
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(TrocarCodigoDeAtivacao(NumeroSessao, CodigoAtivacao, opcao, novoCodigo, confNovoCodigo));
        }
        #endregion Metodos
    }
}
