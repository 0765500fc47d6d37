/*
 * Keeps moves whose Base equals the chosen value; the constructor unboxes its argument to
 * EnumBase, and Apto casts each candidate to Movimiento.
 */
using PokéLAB.Generación_5;

namespace PokéLAB.Generación_5.Filtros
{
    public class FiltroMovimientoBase : IFiltro
    {
        protected EnumBase _Base;

        public FiltroMovimientoBase(object baseMovimiento)
        {
            _Base = (EnumBase)baseMovimiento;
        }

        public bool Apto(object objeto)
        {
            return ((Movimiento)objeto).Base == _Base;
        }
    }
}
