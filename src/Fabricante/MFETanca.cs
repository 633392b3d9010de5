namespace Evvinor.SAT.Fabricante
{
    /// <summary>
    /// Tanca MFe: same library as the other MFe devices, mfe.dll.
    /// </summary>
    public class MFETanca : MFEElginSmart
    {
        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="fabricante">Objeto que define o fabricante</param>
        /// <param name="codigoAtivacao">Codigo de ativação</param>
        public MFETanca(Enuns.Fabricante fabricante, string codigoAtivacao) : base(fabricante, codigoAtivacao) { }
    }
}
