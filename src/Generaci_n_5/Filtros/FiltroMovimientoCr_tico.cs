/*
 * Keeps moves whose Crítico value lies between the two bounds, both ends inclusive, so passing
 * equal bounds selects exactly that value.
 */
namespace PokéLAB.Generación_5.Filtros
{
    public class FiltroMovimientoCrítico : IFiltro
    {
        protected byte _Mín;
        protected byte _Máx;

        public FiltroMovimientoCrítico(byte mín, byte máx)
        {
            _Mín = mín;
            _Máx = máx;
        }

        public bool Apto(object objeto)
        {
            Movimiento movimiento = ((Movimiento)objeto);
            return movimiento.Crítico >= _Mín && movimiento.Crítico <= _Máx;
        }
    }
}
