/*
 * Keeps moves whose Objetivo equals the target given at construction, which is unboxed to
 * EnumObjetivos; candidates are cast to Movimiento.
 */
using PokéLAB.Generación_5;

namespace PokéLAB.Generación_5.Filtros
{
    public class FiltroMovimientoObjetivo : IFiltro
    {
        protected EnumObjetivos _Objetivo;

        public FiltroMovimientoObjetivo(object objetivo)
        {
            _Objetivo = (EnumObjetivos)objetivo;
        }

        public bool Apto(object objeto)
        {
            return ((Movimiento)objeto).Objetivo == _Objetivo;
        }
    }
}
