using System;
using System.Collections.Generic;
using PokéLAB.Properties;

namespace PokéLAB.Generación_5 {
    /// <summary>
    /// Tabla de los movimientos cargada de los recursos
    /// </summary>
    public class Movedex {
        private static bool _Cargado = false;
        public static bool Cargado {
            get { return _Cargado; }
        }

        private static Dictionary<uint, Movimiento> _Movimientos;

        /// <summary>
        /// Carga los movimientos de los recursos, uno por línea
        /// </summary>
        public static void Cargar() {
            Dictionary<uint, Movimiento> tmpMovimientos = new Dictionary<uint, Movimiento>();
            foreach (string línea in Resources.movimientos.Split('\n')) {
                Movimiento m = new Movimiento(línea.Split('\t'));
                tmpMovimientos.Add(m.Número, m);
            }
            _Movimientos = tmpMovimientos;
            _Cargado = true;
        }

        /// <summary>
        /// Devuelve el movimiento con el número indicado o null si la tabla no lo tiene
        /// </summary>
        public static Movimiento Get(uint número) {
            Movimiento m;
            _Movimientos.TryGetValue(número, out m);
            return m;
        }
    }

    /// <summary>
    /// Movimiento de un Pokémon
    /// </summary>
    public class Movimiento {
        private uint _Número;
        private string[] _Nombres = new string[PropiedadesAplicación.NumIdiomas];
        private EnumTipos _Tipo;
        private EnumBase _Base;
        private byte _Potencia;
        private byte _Precisión;
        private sbyte _Prioridad;
        private byte _Crítico;
        private EnumObjetivos _Objetivo;
        private byte _Retroceso;

        #region Propiedades
        /// <summary>
        /// Número del movimiento
        /// </summary>
        public uint Número {
            get { return _Número; }
        }

        /// <summary>
        /// Nombre del movimiento en el idioma seleccionado en la configuración
        /// </summary>
        public string Nombre {
            get { return _Nombres[(byte)PropiedadesAplicación.Configuración.IdiomaMovimientos]; }
        }

        /// <summary>
        /// Tipo elemental del movimiento
        /// </summary>
        public EnumTipos Tipo {
            get { return _Tipo; }
        }

        /// <summary>
        /// Base del movimiento: efecto, físico o especial
        /// </summary>
        public EnumBase Base {
            get { return _Base; }
        }

        /// <summary>
        /// Potencia del movimiento (0 si no daña)
        /// </summary>
        public byte Potencia {
            get { return _Potencia; }
        }

        /// <summary>
        /// Precisión del movimiento en tanto por ciento (101 si nunca falla)
        /// </summary>
        public byte Precisión {
            get { return _Precisión; }
        }

        /// <summary>
        /// Prioridad del movimiento
        /// </summary>
        public sbyte Prioridad {
            get { return _Prioridad; }
        }

        /// <summary>
        /// Niveles de aumento de crítico del movimiento (6 siempre es crítico)
        /// </summary>
        public byte Crítico {
            get { return _Crítico; }
        }

        /// <summary>
        /// Objetivo del movimiento
        /// </summary>
        public EnumObjetivos Objetivo {
            get { return _Objetivo; }
        }

        /// <summary>
        /// Probabilidad de retroceso en tanto por ciento
        /// </summary>
        public byte Retroceso {
            get { return _Retroceso; }
        }
        #endregion

        /// <summary>
        /// Crea un movimiento con los campos de su línea en la tabla de movimientos
        /// </summary>
        /// <param name="campos">Número, nombre en español e inglés, tipo, base, potencia, precisión, prioridad, crítico, objetivo y retroceso</param>
        public Movimiento(string[] campos) {
            _Número = Convert.ToUInt32(campos[0]);
            _Nombres = new string[] { campos[1], campos[2] };
            _Tipo = (EnumTipos)Enum.Parse(typeof(EnumTipos), campos[3]);
            _Base = (EnumBase)Enum.Parse(typeof(EnumBase), campos[4]);
            _Potencia = Convert.ToByte(campos[5]);
            _Precisión = Convert.ToByte(campos[6]);
            _Prioridad = Convert.ToSByte(campos[7]);
            _Crítico = Convert.ToByte(campos[8]);
            _Objetivo = (EnumObjetivos)Enum.Parse(typeof(EnumObjetivos), campos[9]);
            _Retroceso = Convert.ToByte(campos[10]);
        }
    }
}
