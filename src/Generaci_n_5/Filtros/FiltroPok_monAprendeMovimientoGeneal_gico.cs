/*
 * Keeps Pokémon that can learn a move themselves or through any earlier stage. It runs the same
 * four-list search by move Número on the given Pokémon and then on each PreEvolución in turn.
 */
using PokéLAB.Generación_5;

namespace PokéLAB.Generación_5.Filtros
{
    public class FiltroPokémonAprendeMovimientoGenealógico : IFiltro
    {
        private Movimiento _Movimiento;

        public Movimiento Movimiento
        {
            get { return _Movimiento; }
            set { _Movimiento = value; }
        }

        public FiltroPokémonAprendeMovimientoGenealógico(object movimiento)
        {
            _Movimiento = (Movimiento)movimiento;
        }

        /// <summary>
        /// Leaves Movimiento null, so the property must be set before Apto is called.
        /// </summary>
        public FiltroPokémonAprendeMovimientoGenealógico() { }

        public bool Apto(object objeto)
        {
            Pokémon pokémon = (Pokémon)objeto;
            bool encontrado = false;

            // The do-while checks the starting Pokémon first and then follows PreEvolución; the
            // loop stops only when that chain reaches null.
            do
            {
                for (int i = 0; i < pokémon.MovimientosNivel.Count && !encontrado; i++)
                    if (pokémon.MovimientosNivel[i].Movimiento.Número == this.Movimiento.Número)
                        encontrado = true;
                for (int i = 0; i < pokémon.MovimientosMTMO.Count && !encontrado; i++)
                    if (pokémon.MovimientosMTMO[i].Movimiento.Número == this.Movimiento.Número)
                        encontrado = true;
                for (int i = 0; i < pokémon.MovimientosHuevo.Count && !encontrado; i++)
                    if (pokémon.MovimientosHuevo[i].Número == this.Movimiento.Número)
                        encontrado = true;
                for (int i = 0; i < pokémon.MovimientosTutor.Count && !encontrado; i++)
                    if (pokémon.MovimientosTutor[i].Número == this.Movimiento.Número)
                        encontrado = true;
                // After a match, the !encontrado guard skips the inner loops, but the walk still
                // goes on to the end of the chain, and the result stays true.
                pokémon = pokémon.PreEvolución;
            }
            while (pokémon != null);

            return encontrado;
        }
    }
}
