/*
 * Holds an attack-type effectiveness table as nested switches in Efectividad and builds the rest
 * on it. EfectividadToDouble turns a result into a damage multiplier. Four list helpers scan every
 * EnumTipos value and collect the types whose pairing with a fixed attacker or defender is INMUNE,
 * or for two of them also POCO_EFICAZ. Display names come from newline-separated resources indexed
 * by the enum's numeric value and chosen by the configured language. An instance only wraps one
 * EnumTipos, which the static members never read.
 */
using System;
using System.Collections.Generic;
using PokéLAB.Properties;

namespace PokéLAB.Generación_5
{
    public class TipoPokémon
    {
        /// <summary>
        /// One array of names per language slot, sized by PropiedadesAplicación.NumIdiomas; each
        /// slot stays null until Cargar runs.
        /// </summary>
        private static string[][] _Nombres = new string[PropiedadesAplicación.NumIdiomas][];

        private EnumTipos _Tipo;

        public EnumTipos Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }

        /// <summary>
        /// Fills _Nombres from the resources, so the length is the number of resource lines, not
        /// the number of enum values.
        /// </summary>
        public static void Cargar()
        {
            // Slot 0 takes the Spanish list and slot 1 the English one, so NumIdiomas must be at
            // least 2 or the second assignment throws IndexOutOfRangeException. Calling Cargar
            // again re-splits and replaces both arrays.
            _Nombres[0] = Resources.tipos_español.Split('\n');
            _Nombres[1] = Resources.tipos_inglés.Split('\n');
        }

        public static double EfectividadToDouble(EnumEfectividades efectividad)
        {
            // Maps an effectiveness to its multiplier: INMUNE 0, POCO_EFICAZ 0.5 and EFICAZ 2.
            // NEUTRAL and any other value fall to the default of 1.
            switch (efectividad)
            {
                case EnumEfectividades.INMUNE:      return 0;
                case EnumEfectividades.POCO_EFICAZ: return 0.5;
                case EnumEfectividades.EFICAZ:      return 2;

                default:                            return 1;
            }
        }

        /// <summary>
        /// Stores the type unchecked; only the Tipo property and ToString() read it back.
        /// </summary>
        public TipoPokémon(EnumTipos tipo)
        {
            _Tipo = tipo;
        }

        /// <summary>Devuelve la efectividad de un Tipo atacante contra un defensor</summary>
        /// <param name="atacante">Tipo del ataque</param>
        /// <param name="defensor">Tipo del Pokémon defensor</param>
        /// <returns>Devuelve la efectividad</returns>
        public static EnumEfectividades Efectividad(EnumTipos atacante, EnumTipos defensor)
        {
            // The outer switch picks the attacker and each inner switch the defender, and a
            // matched pair returns at once. An unlisted defender leaves the inner switch, hits
            // break and ends at NEUTRAL, as does any attacker with no case. The table is not
            // symmetric: ELÉCTRICO against TIERRA is INMUNE, but TIERRA against ELÉCTRICO is
            // EFICAZ.
            switch (atacante)
            {
                // Only three defenders are listed. FANTASMA is the INMUNE one, and the FANTASMA
                // block below makes the reverse pairing INMUNE as well.
                case EnumTipos.NORMAL:
                    switch (defensor)
                    {
                        case EnumTipos.ROCA:    return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.FANTASMA:return EnumEfectividades.INMUNE;
                        case EnumTipos.ACERO:   return EnumEfectividades.POCO_EFICAZ;
                    }
                    break;
                // Ten entries, tied with PLANTA for the most of any attacker; FANTASMA is its only
                // INMUNE case.
                case EnumTipos.LUCHA:
                    switch (defensor)
                    {
                        case EnumTipos.NORMAL:    return EnumEfectividades.EFICAZ;
                        case EnumTipos.VOLADOR:   return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.VENENO:    return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.ROCA:      return EnumEfectividades.EFICAZ;
                        case EnumTipos.BICHO:     return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.FANTASMA:  return EnumEfectividades.INMUNE;
                        case EnumTipos.ACERO:     return EnumEfectividades.EFICAZ;
                        case EnumTipos.PSÍQUICO:  return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.HIELO:     return EnumEfectividades.EFICAZ;
                        case EnumTipos.SINIESTRO: return EnumEfectividades.EFICAZ; 
                    }
                    break;
                // TIERRA has no entry here, so VOLADOR against TIERRA is NEUTRAL, while TIERRA
                // against VOLADOR is INMUNE.
                case EnumTipos.VOLADOR:
                    switch (defensor)
                    {
                        case EnumTipos.LUCHA:     return EnumEfectividades.EFICAZ;
                        case EnumTipos.ROCA:      return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.BICHO:     return EnumEfectividades.EFICAZ;
                        case EnumTipos.ACERO:     return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.PLANTA:    return EnumEfectividades.EFICAZ;
                        case EnumTipos.ELÉCTRICO: return EnumEfectividades.POCO_EFICAZ; 
                    }
                    break;
                // PLANTA is the only defender this attacker is EFICAZ against, and ACERO is
                // INMUNE.
                case EnumTipos.VENENO:
                    switch (defensor)
                    {
                        case EnumTipos.VENENO:   return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.TIERRA:   return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.ROCA:     return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.FANTASMA: return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.ACERO:    return EnumEfectividades.INMUNE;
                        case EnumTipos.PLANTA:   return EnumEfectividades.EFICAZ; 
                    }
                    break;
                // Eight entries: VOLADOR is INMUNE, five defenders are EFICAZ, and BICHO and
                // PLANTA are POCO_EFICAZ.
                case EnumTipos.TIERRA:
                    switch (defensor)
                    {
                        case EnumTipos.VOLADOR:   return EnumEfectividades.INMUNE;
                        case EnumTipos.VENENO:    return EnumEfectividades.EFICAZ;
                        case EnumTipos.ROCA:      return EnumEfectividades.EFICAZ;
                        case EnumTipos.BICHO:     return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.ACERO:     return EnumEfectividades.EFICAZ;
                        case EnumTipos.FUEGO:     return EnumEfectividades.EFICAZ;
                        case EnumTipos.PLANTA:    return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.ELÉCTRICO: return EnumEfectividades.EFICAZ; 
                    }
                    break;
                // Seven entries, four EFICAZ and three POCO_EFICAZ, with no INMUNE case.
                case EnumTipos.ROCA:
                    switch (defensor)
                    {
                        case EnumTipos.LUCHA:     return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.VOLADOR:   return EnumEfectividades.EFICAZ;
                        case EnumTipos.TIERRA:    return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.BICHO:     return EnumEfectividades.EFICAZ;
                        case EnumTipos.ACERO:     return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.FUEGO:     return EnumEfectividades.EFICAZ;
                        case EnumTipos.HIELO:     return EnumEfectividades.EFICAZ;
                    }
                    break;
                // Six POCO_EFICAZ entries against three EFICAZ ones: PLANTA, PSÍQUICO and
                // SINIESTRO.
                case EnumTipos.BICHO:
                    switch (defensor)
                    {
                        case EnumTipos.LUCHA:      return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.VOLADOR:    return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.VENENO:     return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.FANTASMA:   return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.ACERO:      return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.FUEGO:      return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.PLANTA:     return EnumEfectividades.EFICAZ;
                        case EnumTipos.PSÍQUICO:   return EnumEfectividades.EFICAZ;
                        case EnumTipos.SINIESTRO:  return EnumEfectividades.EFICAZ; 
                    }
                    break;

                // NORMAL is INMUNE, so EfectividadToDouble gives 0 for FANTASMA against NORMAL.
                case EnumTipos.FANTASMA:
                    switch (defensor)
                    {
                        case EnumTipos.NORMAL:   return EnumEfectividades.INMUNE;
                        case EnumTipos.FANTASMA: return EnumEfectividades.EFICAZ;
                        case EnumTipos.ACERO:    return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.PSÍQUICO: return EnumEfectividades.EFICAZ;
                        case EnumTipos.SINIESTRO:return EnumEfectividades.POCO_EFICAZ; 
                    }
                    break;
                // ACERO is POCO_EFICAZ against itself. AGUA appears here and so is POCO_EFICAZ,
                // while VOLADOR is absent and stays NEUTRAL.
                case EnumTipos.ACERO:
                    switch (defensor)
                    {
                        case EnumTipos.ROCA:      return EnumEfectividades.EFICAZ;
                        case EnumTipos.ACERO:     return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.FUEGO:     return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.AGUA:      return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.ELÉCTRICO: return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.HIELO:     return EnumEfectividades.EFICAZ; 
                    }
                    break;
                // FUEGO against PLANTA is EFICAZ and PLANTA against FUEGO is POCO_EFICAZ, so which
                // argument is the attacker decides the result.
                case EnumTipos.FUEGO:
                    switch (defensor)
                    {
                        case EnumTipos.ROCA:   return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.BICHO:  return EnumEfectividades.EFICAZ;
                        case EnumTipos.ACERO:  return EnumEfectividades.EFICAZ;
                        case EnumTipos.FUEGO:  return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.AGUA:   return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.PLANTA: return EnumEfectividades.EFICAZ;
                        case EnumTipos.HIELO:  return EnumEfectividades.EFICAZ;
                        case EnumTipos.DRAGÓN: return EnumEfectividades.POCO_EFICAZ; 
                    }
                    break;
                // As with FUEGO and PLANTA, the attacker is POCO_EFICAZ against its own type.
                case EnumTipos.AGUA:
                    switch (defensor)
                    {
                        case EnumTipos.TIERRA: return EnumEfectividades.EFICAZ;
                        case EnumTipos.ROCA:   return EnumEfectividades.EFICAZ;
                        case EnumTipos.FUEGO:  return EnumEfectividades.EFICAZ;
                        case EnumTipos.AGUA:   return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.PLANTA: return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.DRAGÓN: return EnumEfectividades.POCO_EFICAZ; 
                    }
                    break;
                // Ten entries, seven of them POCO_EFICAZ including PLANTA itself; only TIERRA,
                // ROCA and AGUA are EFICAZ.
                case EnumTipos.PLANTA:
                    switch (defensor)
                    {
                        case EnumTipos.VOLADOR: return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.VENENO:  return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.TIERRA:  return EnumEfectividades.EFICAZ;
                        case EnumTipos.ROCA:    return EnumEfectividades.EFICAZ;
                        case EnumTipos.BICHO:   return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.ACERO:   return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.FUEGO:   return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.AGUA:    return EnumEfectividades.EFICAZ;
                        case EnumTipos.PLANTA:  return EnumEfectividades.POCO_EFICAZ; 
                        case EnumTipos.DRAGÓN: return EnumEfectividades.POCO_EFICAZ;  
                    }
                    break;
                // TIERRA is the only INMUNE case, so DébilesContraAtacante(ELÉCTRICO) returns a
                // one-element list holding TIERRA.
                case EnumTipos.ELÉCTRICO:
                    switch (defensor)
                    {
                        case EnumTipos.VOLADOR:   return EnumEfectividades.EFICAZ;
                        case EnumTipos.TIERRA:    return EnumEfectividades.INMUNE;
                        case EnumTipos.AGUA:      return EnumEfectividades.EFICAZ;
                        case EnumTipos.PLANTA:    return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.ELÉCTRICO: return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.DRAGÓN:     return EnumEfectividades.POCO_EFICAZ; 
                    }
                    break;
                // SINIESTRO is INMUNE, so ResistentesContraAtacante(PSÍQUICO) returns ACERO,
                // PSÍQUICO and SINIESTRO.
                case EnumTipos.PSÍQUICO:
                    switch (defensor)
                    {
                        case EnumTipos.LUCHA:     return EnumEfectividades.EFICAZ;
                        case EnumTipos.VENENO:    return EnumEfectividades.EFICAZ;
                        case EnumTipos.ACERO:     return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.PSÍQUICO:  return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.SINIESTRO: return EnumEfectividades.INMUNE; 
                    }
                    break;
                // DRAGÓN is EFICAZ here, and the DRAGÓN block below also makes DRAGÓN against
                // DRAGÓN EFICAZ.
                case EnumTipos.HIELO:
                    switch (defensor)
                    {
                        case EnumTipos.VOLADOR: return EnumEfectividades.EFICAZ;
                        case EnumTipos.TIERRA:  return EnumEfectividades.EFICAZ;
                        case EnumTipos.ACERO:   return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.FUEGO:   return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.AGUA:    return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.PLANTA:  return EnumEfectividades.EFICAZ;
                        case EnumTipos.HIELO:   return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.DRAGÓN: return EnumEfectividades.EFICAZ;   
                    }
                    break;
                // Only two entries, so DRAGÓN is NEUTRAL against every other defender, and
                // ResistentesContraAtacante(DRAGÓN) yields just ACERO.
                case EnumTipos.DRAGÓN:
                    switch (defensor)
                    {
                        case EnumTipos.ACERO: return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.DRAGÓN: return EnumEfectividades.EFICAZ;
                           
                    }
                    break;
                // Lists the same defenders as the FANTASMA block with LUCHA in place of NORMAL.
                // FANTASMA, ACERO, PSÍQUICO and SINIESTRO get the same results as there, and there
                // is no INMUNE case.
                case EnumTipos.SINIESTRO:
                    switch (defensor)
                    {
                        case EnumTipos.LUCHA:     return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.FANTASMA:  return EnumEfectividades.EFICAZ;
                        case EnumTipos.ACERO:    return EnumEfectividades.POCO_EFICAZ;
                        case EnumTipos.PSÍQUICO:  return EnumEfectividades.EFICAZ;
                        case EnumTipos.SINIESTRO: return EnumEfectividades.POCO_EFICAZ; 
                    }
                    break;
            }

            // Result for every pair the switches do not return on. A new type needs cases in both
            // roles, or every pairing involving it stays NEUTRAL.
            return EnumEfectividades.NEUTRAL;
        }

        /// <summary>Devuelve una lista con los Tipos contra los que no tiene efecto un Tipo</summary>
        /// <param name="atacante">Tipo atacante</param>
        /// <returns>Devuelve una lista de Tipos</returns>
        public static List<EnumTipos> DébilesContraAtacante(EnumTipos atacante)
        {
            // A fresh list on each call, empty rather than null when nothing matches, as for AGUA.
            List<EnumTipos> lista = new List<EnumTipos>();

            // Enum.GetValues yields values in ascending order of their underlying value, which
            // fixes the list order. Every value is tested, whether or not Efectividad has a case
            // for it.
            EnumTipos[] eTipos = (EnumTipos[])Enum.GetValues(typeof(EnumTipos));

            foreach (EnumTipos t in eTipos)
            {
                // Only INMUNE counts; for NORMAL the result is a single FANTASMA.
                if (Efectividad(atacante, t) == EnumEfectividades.INMUNE)
                {
                    lista.Add(t);
                }
            }

            return lista;
        }
        /// <summary>Devuelve una lista con los Tipos a los que son poco eficaces o son inmunes</summary>
        /// <param name="atacante">Tipo atacante</param>
        /// <returns>Devuelve una lista de Tipos</returns>
        public static List<EnumTipos> ResistentesContraAtacante(EnumTipos atacante)
        {
            // Same full scan as DébilesContraAtacante with a wider filter, rebuilt on each call.
            List<EnumTipos> lista = new List<EnumTipos>();

            EnumTipos[] eTipos = (EnumTipos[])Enum.GetValues(typeof(EnumTipos));
            EnumEfectividades e = EnumEfectividades.NEUTRAL;

            foreach (EnumTipos t in eTipos)
            {
                e = Efectividad(atacante, t);
                // Keeps POCO_EFICAZ and INMUNE, so the result contains everything
                // DébilesContraAtacante returns for the same attacker. EFICAZ and NEUTRAL are left
                // out.
                if (e == EnumEfectividades.POCO_EFICAZ || e == EnumEfectividades.INMUNE)
                {
                    lista.Add(t);
                }
            }

            return lista;
        }

        /// <summary>Devuelve una lista con los Tipos de los que es eficaz un defensor</summary>
        /// <param name="defensor">Tipo a defender</param>
        /// <returns>Devuelve una lista de Tipos</returns>
        public static List<EnumTipos> EficazContraDefensor(EnumTipos defensor)
        {
            List<EnumTipos> lista = new List<EnumTipos>();

            // The fixed type is the defender here, and every enum value is tried as the attacker.
            EnumTipos[] eTipos = (EnumTipos[])Enum.GetValues(typeof(EnumTipos));

            foreach (EnumTipos t in eTipos)
            {
                // Keeps only INMUNE results, so for FANTASMA the list holds NORMAL and LUCHA.
                if (Efectividad(t, defensor) == EnumEfectividades.INMUNE)
                {
                    lista.Add(t);
                }
            }

            return lista;
        }
        /// <summary>Devuelve una lista con los Tipos de los que no es eficaz un defensor</summary>
        /// <param name="defensor">Tipo a defender</param>
        /// <returns>Devuelve una lista de Tipos</returns>
        public static List<EnumTipos> DébilContraDefensor(EnumTipos defensor)
        {
            List<EnumTipos> lista = new List<EnumTipos>();

            // Defender-side counterpart of ResistentesContraAtacante: the same filter with the
            // arguments to Efectividad swapped.
            EnumTipos[] eTipos = (EnumTipos[])Enum.GetValues(typeof(EnumTipos));
            EnumEfectividades e = EnumEfectividades.NEUTRAL;

            foreach (EnumTipos t in eTipos)
            {
                e = Efectividad(t, defensor);
                // For DRAGÓN this keeps FUEGO, AGUA, PLANTA and ELÉCTRICO, the attackers listed as
                // POCO_EFICAZ against it.
                if (e == EnumEfectividades.POCO_EFICAZ || e == EnumEfectividades.INMUNE)
                {
                    lista.Add(t);
                }
            }

            return lista;
        }

        public static string ToString(EnumTipos tipo)
        {
            string[] nombresTipos = null;
            // Any language other than INGLÉS falls back to Spanish. The resource is split again on
            // every call, and _Nombres is not read here, so Cargar does not affect this result.
            if (PropiedadesAplicación.Configuración.IdiomaTipos == EnumIdiomas.INGLÉS)
            {
                nombresTipos = Resources.tipos_inglés.Split('\n');
            }
            else
            {
                nombresTipos = Resources.tipos_español.Split('\n');
            }

            // The enum's numeric value is the line index, so resource lines must follow enum
            // order; a value past the last line throws IndexOutOfRangeException.
            return nombresTipos[(byte)tipo];
        }

        public override string ToString()
        {
            return ToString(_Tipo);
        }
    }
}
