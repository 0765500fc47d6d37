/*
 * Keeps moves whose Potencia lies in the inclusive range from mín to máx; if mín is above máx,
 * nothing can pass.
 */
namespace PokéLAB.Generación_5.Filtros
{
    public class FiltroMovimientoPotencia : IFiltro
    {
        protected byte _Mín;
        protected byte _Máx;

        public FiltroMovimientoPotencia(byte mín, byte máx)
        {
            _Mín = mín;
            _Máx = máx;
        }

        public bool Apto(object objeto)
        {
            Movimiento movimiento = ((Movimiento)objeto);
            return movimiento.Potencia >= _Mín && movimiento.Potencia <= _Máx;
        }
    }
}
