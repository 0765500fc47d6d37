namespace PokéLAB.Generación_5.Laboratorio
{
    /// <summary>
    /// Generador lineal congruente de la encriptación de los Pokémon: semilla = semilla * 0x41C64E6D + 0x6073
    /// </summary>
    public class PRNG
    {
        public const uint MULTIPLICADOR = 0x41C64E6D;
        public const uint INCREMENTO = 0x6073;

        private uint _Semilla;

        public PRNG(uint semilla)
        {
            _Semilla = semilla;
        }

        /// <summary>
        /// Avanza el generador y devuelve la nueva semilla
        /// </summary>
        public uint Next()
        {
            _Semilla = unchecked(_Semilla * MULTIPLICADOR + INCREMENTO);
            return _Semilla;
        }
    }
}
