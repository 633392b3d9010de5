using System;
using System.Runtime.InteropServices;
using Evvinor.SAT.Abstract;
using Evvinor.SAT.Abstract.Servico;
using Evvinor.SAT.Enuns;

namespace Evvinor.SAT.Fabricante
{
    /// <summary>
    /// Adapter for the Tanca SAT library. Every call sends the session number and, except
    /// ConsultarSAT, the activation code held by SATBase. The device reply is returned as text for
    /// the caller to parse.
    /// </summary>
    public class Tanca : SATBase
    {
        #region imports

        /// <summary>
        /// All imports bind by export name to the file in Constants.LibaryFiles.Tanca with the
        /// StdCall convention, and a mismatched convention corrupts the stack on return. LPStr
        /// arguments are converted with the system ANSI code page, so characters it cannot
        /// represent reach the device altered. The reply is declared as IntPtr so the marshaller
        /// does not try to free it, and the buffer stays owned by the native library.
        /// </summary>
        [DllImport(Constants.LibaryFiles.Tanca, EntryPoint = "AssociarAssinatura", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr associarAssinatura(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string CNPJvalue, [MarshalAs(UnmanagedType.LPStr)] string assinaturaCNPJs);
        [DllImport(Constants.LibaryFiles.Tanca, EntryPoint = "AtivarSAT", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr ativarSAT(int numeroSessao, int subComando, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string CNPJ, int cUF);
        [DllImport(Constants.LibaryFiles.Tanca, EntryPoint = "AtualizarSoftwareSAT", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr atualizarSoftwareSAT(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao);
        [DllImport(Constants.LibaryFiles.Tanca, EntryPoint = "BloquearSAT", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr bloquearSAT(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao);
        [DllImport(Constants.LibaryFiles.Tanca, EntryPoint = "CancelarUltimaVenda", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr cancelarUltimaVenda(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string chave, [MarshalAs(UnmanagedType.LPStr)] string dadosCancelamento);
        [DllImport(Constants.LibaryFiles.Tanca, EntryPoint = "ComunicarCertificadoICPBRASIL", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr comunicarCertificadoICPBRASIL(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string certificado);
        [DllImport(Constants.LibaryFiles.Tanca, EntryPoint = "ConfigurarInterfaceDeRede", CallingConvention = CallingConvention.StdCall)] static extern IntPtr configurarInterfaceDeRede(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string dadosConfiguracao);
        [DllImport(Constants.LibaryFiles.Tanca, EntryPoint = "ConsultarNumeroSessao", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr consultarNumeroSessao(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, int cNumeroDeSessao);
        [DllImport(Constants.LibaryFiles.Tanca, EntryPoint = "ConsultarSAT", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr consultarSAT(int numeroSessao);
        [DllImport(Constants.LibaryFiles.Tanca, EntryPoint = "ConsultarStatusOperacional", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr consultarStatusOperacional(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao);
        [DllImport(Constants.LibaryFiles.Tanca, EntryPoint = "DesbloquearSAT", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr desbloquearSAT(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao);
        [DllImport(Constants.LibaryFiles.Tanca, EntryPoint = "EnviarDadosVenda", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr enviarDadosVenda(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string dadosVenda);
        [DllImport(Constants.LibaryFiles.Tanca, EntryPoint = "ExtrairLogs", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr extrairLogs(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao);
        [DllImport(Constants.LibaryFiles.Tanca, EntryPoint = "TesteFimAFim", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr testeFimAFim(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string dadosVenda);
        [DllImport(Constants.LibaryFiles.Tanca, EntryPoint = "TrocarCodigoDeAtivacao", CallingConvention = CallingConvention.StdCall)] private static extern IntPtr trocarCodigoDeAtivacao(int numeroSessao, [MarshalAs(UnmanagedType.LPStr)] string codigoDeAtivacao, [MarshalAs(UnmanagedType.LPStr)] string opcao, [MarshalAs(UnmanagedType.LPStr)] string novoCodigo, [MarshalAs(UnmanagedType.LPStr)] string confNovoCodigo);

        #endregion imports

        #region public ctor

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="fabricante">Objeto que define o fabricante</param>
        /// <param name="codigoAtivacao">Codigo de ativação</param>
        public Tanca(Enuns.Fabricante fabricante, string codigoAtivacao) : base(fabricante, codigoAtivacao) { }

        #endregion public ctor

        #region Public Methods

        /// <summary>
        /// Associar Assinatura Qrcode
        /// </summary>
        /// <param name="CNPJvalue"></param>
        /// <param name="assinaturaCNPJs"></param>
        /// <returns></returns>
        public override string AssociarAssinatura(string CNPJvalue, string assinaturaCNPJs)
        {
            // PtrToStringAnsi copies the native text up to its first null byte. A null pointer
            // yields null, so every method here can return null instead of throwing.
            return Marshal.PtrToStringAnsi(Tanca.associarAssinatura(NumeroSessao, CodigoAtivacao, CNPJvalue, assinaturaCNPJs));

        }

        /// <summary>
        /// Envia o comando responsável por ativar o SAT
        /// </summary>
        /// <param name="subComando"></param>
        /// <param name="CNPJ"></param>
        /// <param name="cUF"></param>
        /// <returns></returns>
        public override string AtivarSAT(int subComando, string CNPJ, int cUF)
        {
            // Argument order follows the native export: here the activation code comes after
            // subComando, unlike in the other commands.
            return Marshal.PtrToStringAnsi(Tanca.ativarSAT(NumeroSessao, subComando, CodigoAtivacao, CNPJ, cUF));
        }

        /// <summary>
        /// Envia o comando responsável por bloquear o acionamento do equipamento SAT.
        /// </summary>
        /// <returns></returns>
        public override string BloquearSAT()
        {
            return Marshal.PtrToStringAnsi(Tanca.bloquearSAT(NumeroSessao, CodigoAtivacao));
        }

        /// <summary>
        /// Envia o comando (evento) de cancelamento dos dados da última venda realizada
        /// </summary>
        /// <param name="chave"></param>
        /// <param name="dadosCancelamento"></param>
        /// <returns></returns>
        public override string CancelarUltimaVenda(string chave, string dadosCancelamento)
        {
            return Marshal.PtrToStringAnsi(Tanca.cancelarUltimaVenda(NumeroSessao, CodigoAtivacao, chave, dadosCancelamento));
        }

        /// <summary>
        /// Envia o comando responsável por configurar o SAT
        /// </summary>
        /// <param name="dadosConfiguracao"></param>
        /// <returns></returns>
        public override string ConfigurarInterfaceDeRede(string dadosConfiguracao)
        {
            return Marshal.PtrToStringAnsi(Tanca.configurarInterfaceDeRede(NumeroSessao, CodigoAtivacao, dadosConfiguracao));
        }

        /// <summary>
        /// Envia o comando responsável por consultar um número de sessão já enviado ao equipamento SAT
        /// </summary>
        /// <param name="cNumeroDeSessao"></param>
        /// <returns></returns>
        public override string ConsultarNumeroSessao(int cNumeroDeSessao)
        {
            // NumeroSessao identifies this request, while cNumeroDeSessao is the earlier session
            // being asked about. Swapping them queries the wrong session.
            return Marshal.PtrToStringAnsi(Tanca.consultarNumeroSessao(NumeroSessao, CodigoAtivacao, cNumeroDeSessao));
        }

        /// <summary>
        /// Envia o comando responsável por consultar o equipamento SAT e retornar o status da operação.
        /// </summary>
        /// <returns></returns>
        public override string ConsultarSAT()
        {
            // Only the session number is sent, because this command takes no activation code.
            return Marshal.PtrToStringAnsi(Tanca.consultarSAT(NumeroSessao));
        }

        /// <summary>
        /// Envia o comando responsável por consultar o status do equipamento SAT
        /// </summary>
        /// <returns></returns>
        public override string ConsultarStatusOperacional()
        {
            return Marshal.PtrToStringAnsi(Tanca.consultarStatusOperacional(NumeroSessao, CodigoAtivacao));
        }

        /// <summary>
        /// Envia o comando responsável por desbloquear o acionamento do equipamento SAT
        /// </summary>
        /// <returns></returns>
        public override string DesbloquearSAT()
        {
            return Marshal.PtrToStringAnsi(Tanca.desbloquearSAT(NumeroSessao, CodigoAtivacao));
        }

        /// <summary>
        /// Envia o comando responsável pelo envio dos dados de venda (CF-e-SAT) para o SAT realizar a emissão do CF-e-SAT da venda
        /// </summary>
        /// <param name="dadosVenda"></param>
        /// <returns></returns>
        public override string EnviarDadosVenda(string dadosVenda)
        {
            return Marshal.PtrToStringAnsi(Tanca.enviarDadosVenda(NumeroSessao, CodigoAtivacao, dadosVenda));
        }

        /// <summary>
        /// Envia o comando para extrair os logs da ultima comunicação realizada pelo equipamento SAT
        /// </summary>
        /// <returns></returns>
        public override string ExtrairLogs()
        {
            return Marshal.PtrToStringAnsi(Tanca.extrairLogs(NumeroSessao, CodigoAtivacao));
        }

        /// <summary>
        /// Envia o comando responsável por fazer o teste do equipamento SAT
        /// </summary>
        /// <param name="dadosVenda"></param>
        /// <returns></returns>
        public override string TesteFimAFim(string dadosVenda)
        {
            return Marshal.PtrToStringAnsi(Tanca.testeFimAFim(NumeroSessao, CodigoAtivacao, dadosVenda));
        }

        /// <summary>
        /// Envia o comando responsável por trocar o código de ativação
        /// </summary>
        /// <param name="opcao"></param>
        /// <param name="novoCodigo"></param>
        /// <param name="confNovoCodigo"></param>
        /// <returns></returns>
        public override string TrocarCodigoDeAtivacao(string opcao, string novoCodigo, string confNovoCodigo)
        {
            // The current CodigoAtivacao is sent first. This method leaves that property
            // unchanged, so after a successful change later calls still send the old code unless
            // it is reassigned.
            return Marshal.PtrToStringAnsi(Tanca.trocarCodigoDeAtivacao(NumeroSessao, CodigoAtivacao, opcao, novoCodigo, confNovoCodigo));
        }
        #endregion Public Methods
    }
}
