/*
 * Keeps moves whose Retroceso value falls between the inclusive bounds mín and máx given to the
 * constructor; candidates are cast to Movimiento.
 */
namespace PokéLAB.Generación_5.Filtros
{
    public class FiltroMovimientoRetroceso : IFiltro
    {
        protected byte _Mín;
        protected byte _Máx;

        public FiltroMovimientoRetroceso(byte mín, byte máx)
        {
            _Mín = mín;
            _Máx = máx;
        }

        public bool Apto(object objeto)
        {
            Movimiento movimiento = ((Movimiento)objeto);
            return movimiento.Retroceso >= _Mín && movimiento.Retroceso <= _Máx;
        }
    }
}
