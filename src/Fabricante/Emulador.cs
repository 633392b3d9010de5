/*
 * Connects the abstract SATBase operations to the native functions exported by SAT.DLL. Each
 * public override passes its arguments to a private extern of the same name. It puts the inherited
 * NumeroSessao first and, for every call except ConsultarSAT, the inherited CodigoAtivacao second.
 * It then copies the ANSI string the native side returns into a managed string. The class holds no
 * state of its own, so every call reads those inherited values afresh, and any required order of
 * operations is left to the caller and the native library.
 */
using System;
using System.Runtime.InteropServices;

namespace Evvinor.SAT.Fabricante
{
    /// <summary>
    /// Provides the methods to the <see cref="Enuns.Fabricante.Emulador"/>
    /// </summary>
    public class Emulador : Abstract.SATBase
    {        
        /// <summary>
        /// Each extern returns IntPtr rather than string, so the marshaler does not try to free the
        /// returned native buffer itself. The wrappers below only read that buffer, and it stays
        /// owned by the DLL. StdCall must match how the DLL exports these functions, because the
        /// caller and callee must agree on who cleans up the stack.
        /// </summary>
        [DllImport("SAT.DLL", EntryPoint = "AssociarAssinatura", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr AssociarAssinatura(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string CNPJvalue, [MarshalAs(UnmanagedType.LPStr)] string assinaturaCNPJs);
        /// <summary>
        /// Unlike the other externs, the activation code comes third here, after subComando. Native
        /// code sees only argument positions, so the AtivarSAT override must keep this exact order.
        /// </summary>
        [DllImport("SAT.DLL", EntryPoint = "AtivarSAT", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr AtivarSAT(int numeroSessao, int subComando, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string CNPJ, int cUF);
        [DllImport("SAT.DLL", EntryPoint = "AtualizarSoftwareSAT", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr AtualizarSoftwareSAT(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao);
        [DllImport("SAT.DLL", EntryPoint = "BloquearSAT", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr BloquearSAT(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao);
        [DllImport("SAT.DLL", EntryPoint = "CancelarUltimaVenda", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr CancelarUltimaVenda(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string chave, [MarshalAs(UnmanagedType.LPStr)] string dadosCancelamento);
        [DllImport("SAT.DLL", EntryPoint = "ComunicarCertificadoICPBRASIL", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr ComunicarCertificadoICPBRASIL(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string certificado);
        [DllImport("SAT.DLL", EntryPoint = "ConfigurarInterfaceDeRede", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr ConfigurarInterfaceDeRede(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string dadosConfiguracao);
        /// <summary>
        /// Takes two session numbers: the inherited one that tags this call, and cNumeroDeSessao,
        /// which the override passes through from its caller unchanged.
        /// </summary>
        [DllImport("SAT.DLL", EntryPoint = "ConsultarNumeroSessao", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr ConsultarNumeroSessao(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, int cNumeroDeSessao);
        /// <summary>
        /// This is the one extern called without an activation code; it receives only the session
        /// number.
        /// </summary>
        [DllImport("SAT.DLL", EntryPoint = "ConsultarSAT", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr ConsultarSAT(int numeroSessao);
        [DllImport("SAT.DLL", EntryPoint = "ConsultarStatusOperacional", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr ConsultarStatusOperacional(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao);
        [DllImport("SAT.DLL", EntryPoint = "DesbloquearSAT", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr DesbloquearSAT(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao);
        [DllImport("SAT.DLL", EntryPoint = "EnviarDadosVenda", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr EnviarDadosVenda(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string dadosVenda);
        [DllImport("SAT.DLL", EntryPoint = "ExtrairLogs", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr ExtrairLogs(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao);
        [DllImport("SAT.DLL", EntryPoint = "TesteFimAFim", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr TesteFimAFim(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string dadosVenda);
        /// <summary>
        /// This class forwards novoCodigo and confNovoCodigo as given and never compares them
        /// itself.
        /// </summary>
        [DllImport("SAT.DLL", EntryPoint = "TrocarCodigoDeAtivacao", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr TrocarCodigoDeAtivacao(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string opcao, [MarshalAs(UnmanagedType.LPStr)] string novoCodigo, [MarshalAs(UnmanagedType.LPStr)] string confNovoCodigo);

        /// <summary>
        /// Inicialize the class with <see cref="Evvinor.SAT.Enuns.Fabricante.Emulador"/>
        /// </summary>
        public Emulador(Enuns.Fabricante fabricante, string codigoAtivacao) : base(fabricante, codigoAtivacao)
        { }

        /// <summary>
        /// C# picks the four-argument static extern over this two-argument override by argument
        /// list, so the two signatures must stay different. PtrToStringAnsi copies bytes up to the
        /// first null and returns null when the native pointer is zero. A zero result therefore
        /// reaches the caller as null, not as an empty string.
        /// </summary>
        public override string AssociarAssinatura(string CNPJvalue, string assinaturaCNPJs) => Marshal.PtrToStringAnsi(AssociarAssinatura(NumeroSessao, CodigoAtivacao, CNPJvalue, assinaturaCNPJs));

        public override string AtivarSAT(int subComando, string CNPJ, int cUF) => Marshal.PtrToStringAnsi(AtivarSAT(NumeroSessao, subComando, CodigoAtivacao, CNPJ, cUF));

        public override string AtualizarSoftwareSAT() => Marshal.PtrToStringAnsi(AtualizarSoftwareSAT(NumeroSessao, CodigoAtivacao));

        public override string BloquearSAT() => Marshal.PtrToStringAnsi(BloquearSAT(NumeroSessao, CodigoAtivacao));

        public override string CancelarUltimaVenda(string chave, string dadosCancelamento) => Marshal.PtrToStringAnsi(CancelarUltimaVenda(NumeroSessao, CodigoAtivacao, chave, dadosCancelamento));

        public override string ConfigurarInterfaceDeRede(string dadosConfiguracao) => Marshal.PtrToStringAnsi(ConfigurarInterfaceDeRede(NumeroSessao, CodigoAtivacao, dadosConfiguracao));

        /// <summary>
        /// The inherited NumeroSessao and the caller's cNumeroDeSessao are both ints, so swapping
        /// them would still compile but would send the wrong values.
        /// </summary>
        public override string ConsultarNumeroSessao(int cNumeroDeSessao) => Marshal.PtrToStringAnsi(ConsultarNumeroSessao(NumeroSessao, CodigoAtivacao, cNumeroDeSessao));

        /// <summary>
        /// CodigoAtivacao is not sent here, so this call does not depend on what value it holds.
        /// </summary>
        public override string ConsultarSAT() => Marshal.PtrToStringAnsi(ConsultarSAT(NumeroSessao));

        public override string ConsultarStatusOperacional() => Marshal.PtrToStringAnsi(ConsultarStatusOperacional(NumeroSessao, CodigoAtivacao));

        public override string DesbloquearSAT() => Marshal.PtrToStringAnsi(DesbloquearSAT(NumeroSessao, CodigoAtivacao));

        public override string EnviarDadosVenda(string dadosVenda) => Marshal.PtrToStringAnsi(EnviarDadosVenda(NumeroSessao, CodigoAtivacao, dadosVenda));

        public override string ExtrairLogs() => Marshal.PtrToStringAnsi(ExtrairLogs(NumeroSessao, CodigoAtivacao));

        public override string TesteFimAFim(string dadosVenda) => Marshal.PtrToStringAnsi(TesteFimAFim(NumeroSessao, CodigoAtivacao, dadosVenda));

        /// <summary>
        /// This class does not update CodigoAtivacao after the call. Later calls from it keep
        /// sending whatever value the inherited member still holds.
        /// </summary>
        public override string TrocarCodigoDeAtivacao(string opcao, string novoCodigo, string confNovoCodigo) => Marshal.PtrToStringAnsi(TrocarCodigoDeAtivacao(NumeroSessao, CodigoAtivacao, opcao, novoCodigo, confNovoCodigo));
    }
}
