namespace Evvinor.SAT.Fabricante
{
    /// <summary>
    /// Daruma SAT: same library as Elgin, dllsat.dll.
    /// </summary>
    public class Daruma : Elgin
    {
        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="fabricante">Objeto que define o fabricante</param>
        /// <param name="codigoAtivacao">Codigo de ativação</param>
        public Daruma(Enuns.Fabricante fabricante, string codigoAtivacao) : base(fabricante, codigoAtivacao) { }
    }
}
