/*
 * Signals bad filter parameters with one fixed message, set by its only constructor.
 */
using System;

namespace PokéLAB.Generación_5.Filtros
{
    public class FiltroPokédexException : Exception
    {
        public const string MENSAJE_ERROR = "Error en los parámetros del filtro";

        public FiltroPokédexException() : base(MENSAJE_ERROR) { }
    }
}
