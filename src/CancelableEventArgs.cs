using System;

namespace PokéLAB
{
    /// <summary>Define los datos de eventos con la opción de cancelar la ejecución según su valor actual.</summary>
    public class CancelableEventArgs : EventArgs
    {
        /// <summary>
        /// False until a handler sets it; the code raising the event reads it afterwards to decide
        /// whether to go on.
        /// </summary>
        private bool _Cancelar;
        /// <summary>Obtiene o establece un valor que indica si se debe cancelar el evento.</summary>
        public bool Cancelar
        {
            get { return _Cancelar; }
            set { _Cancelar = value; }
        }

        /// <summary>
        /// A new instance never asks for cancellation.
        /// </summary>
        public CancelableEventArgs() : base() { _Cancelar = false; }
    }
}
