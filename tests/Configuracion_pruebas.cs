using Xunit;

// Las pruebas comparten la configuración estática de la aplicación: se ejecutan de una en una.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
