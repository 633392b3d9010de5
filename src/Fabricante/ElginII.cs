namespace Evvinor.SAT.Fabricante
{
    /// <summary>
    /// Elgin II SAT: same library as Elgin, dllsat.dll.
    /// </summary>
    public class ElginII : Elgin
    {
        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="fabricante">Objeto que define o fabricante</param>
        /// <param name="codigoAtivacao">Codigo de ativação</param>
        public ElginII(Enuns.Fabricante fabricante, string codigoAtivacao) : base(fabricante, codigoAtivacao) { }
    }
}
