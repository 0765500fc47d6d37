/*
 * Keeps moves whose Precisión lies between mín and máx inclusive; each candidate object is cast to
 * Movimiento before the comparison.
 */
namespace PokéLAB.Generación_5.Filtros
{
    public class FiltroMovimientoPrecisión : IFiltro
    {
        protected byte _Mín;
        protected byte _Máx;

        public FiltroMovimientoPrecisión(byte mín, byte máx)
        {
            _Mín = mín;
            _Máx = máx;
        }

        public bool Apto(object objeto)
        {
            Movimiento movimiento = ((Movimiento)objeto);
            return movimiento.Precisión >= _Mín && movimiento.Precisión <= _Máx;
        }
    }
}
