/*
 * Keeps moves of a single type; the constructor replaces the AGUA default with its unboxed
 * argument, so that default never reaches Apto.
 */
using PokéLAB.Generación_5;

namespace PokéLAB.Generación_5.Filtros
{
    public class FiltroMovimientoTipo : IFiltro
    {
        protected EnumTipos _Tipo = EnumTipos.AGUA;

        public FiltroMovimientoTipo(object tipo)
        {
            _Tipo = (EnumTipos)tipo;
        }

        public bool Apto(object objeto)
        {
            return ((Movimiento)objeto).Tipo == _Tipo;
        }
    }
}
