/*
 * Binds the same native entry points as Emulador to GERSAT.dll instead of SAT.DLL, with identical
 * signatures and wrappers. Each override prepends the inherited session number and, for every call
 * except ConsultarSAT, the inherited activation code. It calls the matching extern and converts
 * the returned ANSI pointer to a managed string. The class keeps no fields, so its behavior
 * depends only on those inherited values, the arguments given and the loaded library.
 */
using System;
using System.Runtime.InteropServices;

namespace Evvinor.SAT.Fabricante
{
    /// <summary>
    /// Provides the methods to the <see cref="Enuns.Fabricante.Gertec"/> 
    /// </summary>
    public class Gertec : Abstract.SATBase
    {        

        #region DLL

        /// <summary>
        /// The runtime loads GERSAT.dll through the normal DLL search the first time any of these
        /// externs is called, not when a Gertec is constructed. A missing library therefore throws
        /// DllNotFoundException, and a missing export throws EntryPointNotFoundException, at that
        /// first call.
        /// </summary>
        [DllImport("GERSAT.dll", EntryPoint = "AssociarAssinatura", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr AssociarAssinatura(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string CNPJvalue, [MarshalAs(UnmanagedType.LPStr)] string assinaturaCNPJs);
        /// <summary>
        /// The string arguments are marshaled as null-terminated ANSI copies in the system code
        /// page, so characters that page cannot represent may not reach the native side unchanged.
        /// The int arguments subComando and cUF are passed by value.
        /// </summary>
        [DllImport("GERSAT.dll", EntryPoint = "AtivarSAT", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr AtivarSAT(int numeroSessao, int subComando, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string CNPJ, int cUF);
        [DllImport("GERSAT.dll", EntryPoint = "AtualizarSoftwareSAT", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr AtualizarSoftwareSAT(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao);
        [DllImport("GERSAT.dll", EntryPoint = "BloquearSAT", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr BloquearSAT(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao);
        /// <summary>
        /// A null managed string is marshaled as a null pointer, so chave or dadosCancelamento can
        /// reach the DLL as null rather than as an empty buffer.
        /// </summary>
        [DllImport("GERSAT.dll", EntryPoint = "CancelarUltimaVenda", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr CancelarUltimaVenda(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string chave, [MarshalAs(UnmanagedType.LPStr)] string dadosCancelamento);
        [DllImport("GERSAT.dll", EntryPoint = "ComunicarCertificadoICPBRASIL", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr ComunicarCertificadoICPBRASIL(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string certificado);
        [DllImport("GERSAT.dll", EntryPoint = "ConfigurarInterfaceDeRede", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr ConfigurarInterfaceDeRede(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string dadosConfiguracao);
        [DllImport("GERSAT.dll", EntryPoint = "ConsultarNumeroSessao", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr ConsultarNumeroSessao(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, int cNumeroDeSessao);
        [DllImport("GERSAT.dll", EntryPoint = "ConsultarSAT", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr ConsultarSAT(int numeroSessao);
        [DllImport("GERSAT.dll", EntryPoint = "ConsultarStatusOperacional", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr ConsultarStatusOperacional(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao);
        [DllImport("GERSAT.dll", EntryPoint = "DesbloquearSAT", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr DesbloquearSAT(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao);
        [DllImport("GERSAT.dll", EntryPoint = "EnviarDadosVenda", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr EnviarDadosVenda(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string dadosVenda);
        [DllImport("GERSAT.dll", EntryPoint = "ExtrairLogs", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr ExtrairLogs(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao);
        [DllImport("GERSAT.dll", EntryPoint = "TesteFimAFim", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr TesteFimAFim(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string dadosVenda);
        [DllImport("GERSAT.dll", EntryPoint = "TrocarCodigoDeAtivacao", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr TrocarCodigoDeAtivacao(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string opcao, [MarshalAs(UnmanagedType.LPStr)] string novoCodigo, [MarshalAs(UnmanagedType.LPStr)] string confNovoCodigo);

        #endregion DLL

        /// <summary>
        /// Inicialize the class with <see cref="Evvinor.SAT.Enuns.Fabricante.Gertec"/>
        /// </summary>
        public Gertec(Enuns.Fabricante fabricante, string codigoAtivacao) : base(fabricante, codigoAtivacao)
        { }

        /// <summary>
        /// Marshal.PtrToStringAnsi reads the returned buffer up to its first null byte and returns
        /// null for a zero pointer. Callers of every override here can therefore receive null.
        /// </summary>
        public override string AssociarAssinatura(string CNPJvalue, string assinaturaCNPJs) => Marshal.PtrToStringAnsi(AssociarAssinatura(NumeroSessao, CodigoAtivacao, CNPJvalue, assinaturaCNPJs));

        /// <summary>
        /// Argument order follows the extern exactly: session, subComando, activation code, CNPJ,
        /// cUF. This differs from the other wrappers, where the activation code always comes
        /// second.
        /// </summary>
        public override string AtivarSAT(int subComando, string CNPJ, int cUF) => Marshal.PtrToStringAnsi(AtivarSAT(NumeroSessao, subComando, CodigoAtivacao, CNPJ, cUF));

        public override string AtualizarSoftwareSAT() => Marshal.PtrToStringAnsi(AtualizarSoftwareSAT(NumeroSessao, CodigoAtivacao));

        public override string BloquearSAT() => Marshal.PtrToStringAnsi(BloquearSAT(NumeroSessao, CodigoAtivacao));

        /// <summary>
        /// chave and dadosCancelamento follow the session number and activation code in that order.
        /// Both are forwarded without any check in this class.
        /// </summary>
        public override string CancelarUltimaVenda(string chave, string dadosCancelamento) => Marshal.PtrToStringAnsi(CancelarUltimaVenda(NumeroSessao, CodigoAtivacao, chave, dadosCancelamento));

        public override string ConfigurarInterfaceDeRede(string dadosConfiguracao) => Marshal.PtrToStringAnsi(ConfigurarInterfaceDeRede(NumeroSessao, CodigoAtivacao, dadosConfiguracao));

        public override string ConsultarNumeroSessao(int cNumeroDeSessao) => Marshal.PtrToStringAnsi(ConsultarNumeroSessao(NumeroSessao, CodigoAtivacao, cNumeroDeSessao));

        /// <summary>
        /// This is the only wrapper that sends no activation code, so the result does not depend on
        /// CodigoAtivacao.
        /// </summary>
        public override string ConsultarSAT() => Marshal.PtrToStringAnsi(ConsultarSAT(NumeroSessao));

        public override string ConsultarStatusOperacional() => Marshal.PtrToStringAnsi(ConsultarStatusOperacional(NumeroSessao, CodigoAtivacao));

        public override string DesbloquearSAT() => Marshal.PtrToStringAnsi(DesbloquearSAT(NumeroSessao, CodigoAtivacao));

        /// <summary>
        /// EnviarDadosVenda and TesteFimAFim have the same argument shape (session, activation
        /// code, dadosVenda) and differ only in which native entry point receives it.
        /// </summary>
        public override string EnviarDadosVenda(string dadosVenda) => Marshal.PtrToStringAnsi(EnviarDadosVenda(NumeroSessao, CodigoAtivacao, dadosVenda));

        public override string ExtrairLogs() => Marshal.PtrToStringAnsi(ExtrairLogs(NumeroSessao, CodigoAtivacao));

        public override string TesteFimAFim(string dadosVenda) => Marshal.PtrToStringAnsi(TesteFimAFim(NumeroSessao, CodigoAtivacao, dadosVenda));

        /// <summary>
        /// The activation code sent is the one held before the change. This class leaves the
        /// inherited CodigoAtivacao untouched afterwards, so its later calls send that same value.
        /// </summary>
        public override string TrocarCodigoDeAtivacao(string opcao, string novoCodigo, string confNovoCodigo) => Marshal.PtrToStringAnsi(TrocarCodigoDeAtivacao(NumeroSessao, CodigoAtivacao, opcao, novoCodigo, confNovoCodigo));
    }
}
