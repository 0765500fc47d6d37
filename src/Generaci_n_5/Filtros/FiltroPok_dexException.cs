using System;

namespace PokéLAB.Generación_5.Filtros
{
    public class FiltroPokédexException : Exception
    {
        public const string MENSAJE_ERROR = "Error en los parámetros del filtro";

        /// <summary>
        /// Repeats MENSAJE_ERROR's text; keep the two in sync.
        /// </summary>
        public FiltroPokédexException() : base("Error en los parámetros del filtro") { }
    }
}
