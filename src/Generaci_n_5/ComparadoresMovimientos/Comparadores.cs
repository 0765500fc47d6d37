/*
 * Sort orders for moves, objects and Pokémon: each class is an IComparer that orders two instances
 * by the CompareTo of a single property, so passing one to List.Sort or Array.Sort gives ascending
 * order of that property. Three namespaces keep the repeated class names apart, and a using
 * directive picks the set. The Pokémon comparers read one entry of the EV or Stats collection
 * through a Stats index constant. Two of them compare the totals of all entries instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace PokéLAB.Generación_5.ComparadoresMovimientos {
    public class ComparadorNombre : IComparer<Movimiento> {
        /// <summary>
        /// The result is negative when x's name sorts first and zero when the names are equal.
        /// Swapping x and y in the call gives descending order. Neither argument is checked, so a
        /// null element throws when its property is read.
        /// </summary>
        public int Compare(Movimiento x, Movimiento y) {
            return x.Nombre.CompareTo(y.Nombre);
        }
    }
    public class ComparadorNúmero : IComparer<Movimiento> {
        /// <summary>
        /// Entries with equal numbers come out in an order the sort chooses, since List.Sort is not
        /// stable and may swap them.
        /// </summary>
        public int Compare(Movimiento x, Movimiento y) {
            return x.Número.CompareTo(y.Número);
        }
    }
    public class ComparadorPotencia : IComparer<Movimiento> {
        public int Compare(Movimiento x, Movimiento y) {
            return x.Potencia.CompareTo(y.Potencia);
        }
    }
    public class ComparadorPrecisión : IComparer<Movimiento> {
        public int Compare(Movimiento x, Movimiento y) {
            return x.Precisión.CompareTo(y.Precisión);
        }
    }
    public class ComparadorPrioridad : IComparer<Movimiento> {
        public int Compare(Movimiento x, Movimiento y) {
            return x.Prioridad.CompareTo(y.Prioridad);
        }
    }
    public class ComparadorCrítico : IComparer<Movimiento> {
        public int Compare(Movimiento x, Movimiento y) {
            return x.Crítico.CompareTo(y.Crítico);
        }
    }
}
namespace PokéLAB.Generación_5.ComparadoresObjetos {
    public class ComparadorNombre : IComparer<Objeto> {
        /// <summary>
        /// This repeats the move comparers for Objeto. The class names match those comparers and
        /// differ only in namespace and element type.
        /// </summary>
        public int Compare(Objeto x, Objeto y) {
            return x.Nombre.CompareTo(y.Nombre);
        }
    }
    public class ComparadorNúmero : IComparer<Objeto> {
        public int Compare(Objeto x, Objeto y) {
            return x.Número.CompareTo(y.Número);
        }
    }
    public class ComparadorPrecio : IComparer<Objeto> {
        public int Compare(Objeto x, Objeto y) {
            return x.Precio.CompareTo(y.Precio);
        }
    }
}
namespace PokéLAB.Generación_5.ComparadoresPokémon {
    public class ComparadorNombre : IComparer<Pokémon> {
        public int Compare(Pokémon x, Pokémon y) {
            return x.Nombre.CompareTo(y.Nombre);
        }
    }
    public class ComparadorNúmero : IComparer<Pokémon> {
        public int Compare(Pokémon x, Pokémon y) {
            return x.Número.CompareTo(y.Número);
        }
    }
    public class ComparadorExperiencia : IComparer<Pokémon> {
        public int Compare(Pokémon x, Pokémon y) {
            return x.Experiencia.CompareTo(y.Experiencia);
        }
    }
    public class ComparadorRareza : IComparer<Pokémon> {
        public int Compare(Pokémon x, Pokémon y) {
            return x.Rareza.CompareTo(y.Rareza);
        }
    }
    public class ComparadorEVPS : IComparer<Pokémon> {
        public int Compare(Pokémon x, Pokémon y) {
            // Only the PS entry is compared, so two Pokémon with equal PS EVs count as equal
            // whatever their other EVs are.
            return x.EV[Stats.PS].CompareTo(y.EV[Stats.PS]);
        }
    }
    public class ComparadorEVAtaque : IComparer<Pokémon> {
        public int Compare(Pokémon x, Pokémon y) {
            return x.EV[Stats.ATAQUE].CompareTo(y.EV[Stats.ATAQUE]);
        }
    }
    public class ComparadorEVDefensa : IComparer<Pokémon> {
        public int Compare(Pokémon x, Pokémon y) {
            return x.EV[Stats.DEFENSA].CompareTo(y.EV[Stats.DEFENSA]);
        }
    }
    public class ComparadorEVVelocidad : IComparer<Pokémon> {
        public int Compare(Pokémon x, Pokémon y) {
            return x.EV[Stats.VELOCIDAD].CompareTo(y.EV[Stats.VELOCIDAD]);
        }
    }
    public class ComparadorEVAtaqueEspecial : IComparer<Pokémon> {
        public int Compare(Pokémon x, Pokémon y) {
            return x.EV[Stats.ATAQUE_ESPECIAL].CompareTo(y.EV[Stats.ATAQUE_ESPECIAL]);
        }
    }
    public class ComparadorEVDefensaEspecial : IComparer<Pokémon> {
        public int Compare(Pokémon x, Pokémon y) {
            return x.EV[Stats.DEFENSA_ESPECIAL].CompareTo(y.EV[Stats.DEFENSA_ESPECIAL]);
        }
    }
    public class ComparadorSumaEV : IComparer<Pokémon> {
        public int Compare(Pokémon x, Pokémon y) {
            // Each entry is read as a byte but summed in an int, because totals pass the byte
            // range. For example, EVs of {4, 0, 0, 252, 0, 0} give 256. The order is by this
            // total, not by any single stat.
            int sx = 0, sy = 0;
            foreach(byte b in x.EV) {
                sx += b;
            }
            foreach(byte b in y.EV) {
                sy += b;
            }
            return sx.CompareTo(sy);
        }
    }
    public class ComparadorStatPS : IComparer<Pokémon> {
        public int Compare(Pokémon x, Pokémon y) {
            // These comparers read the Stats entries rather than the EVs, using the same index
            // constants to pick the stat.
            return x.Stats[Stats.PS].CompareTo(y.Stats[Stats.PS]);
        }
    }
    public class ComparadorStatAtaque : IComparer<Pokémon> {
        public int Compare(Pokémon x, Pokémon y) {
            return x.Stats[Stats.ATAQUE].CompareTo(y.Stats[Stats.ATAQUE]);
        }
    }
    public class ComparadorStatDefensa : IComparer<Pokémon> {
        public int Compare(Pokémon x, Pokémon y) {
            return x.Stats[Stats.DEFENSA].CompareTo(y.Stats[Stats.DEFENSA]);
        }
    }
    public class ComparadorStatVelocidad : IComparer<Pokémon> {
        public int Compare(Pokémon x, Pokémon y) {
            return x.Stats[Stats.VELOCIDAD].CompareTo(y.Stats[Stats.VELOCIDAD]);
        }
    }
    public class ComparadorStatAtaqueEspecial : IComparer<Pokémon> {
        public int Compare(Pokémon x, Pokémon y) {
            return x.Stats[Stats.ATAQUE_ESPECIAL].CompareTo(y.Stats[Stats.ATAQUE_ESPECIAL]);
        }
    }
    public class ComparadorStatDefensaEspecial : IComparer<Pokémon> {
        public int Compare(Pokémon x, Pokémon y) {
            return x.Stats[Stats.DEFENSA_ESPECIAL].CompareTo(y.Stats[Stats.DEFENSA_ESPECIAL]);
        }
    }
    public class ComparadorSumaStats : IComparer<Pokémon> {
        public int Compare(Pokémon x, Pokémon y) {
            // Totals are kept in int, like the EV sums. For example, {45, 49, 49, 45, 65, 65} gives
            // 318.
            int sx = 0, sy = 0;
            // The loop visits every element of Stats, so the total covers however many entries the
            // collection holds.
            foreach(byte b in x.Stats) {
                sx += b;
            }
            foreach(byte b in y.Stats) {
                sy += b;
            }
            // A positive result puts x after y, so in an ascending sort the highest totals end
            // last.
            return sx.CompareTo(sy);
        }
    }
}
