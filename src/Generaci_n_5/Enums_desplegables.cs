namespace PokéLAB.Generación_5
{
    /// <summary>Base de los movimientos: efecto, físico o especial.</summary>
    public enum EnumBase { EFECTO, FÍSICO, ESPECIAL }
    
    /// <summary>Posibles categorías de concurso.</summary>
    public enum EnumCategoríaConcurso { COOL, BEAUTY, CUTE, SMART, TOUGH, SHEEN }
    
    /// <summary>Posibles colores visuales.</summary>
    public enum EnumColores { ROJO, AZUL, AMARILLO, VERDE, NEGRO, MARRÓN, MORADO, GRIS, BLANCO, ROSA }
    
    /// <summary>Posibles crecimientos de los Pokémon.</summary>
    public enum EnumCrecimientos { MEDIO, ERRÁTICO, FLUCTUANTE, PARABÓLICO, RÁPIDO, LENTO }
    
    /// <summary>Posibles efectividades de movimientos al atacar a una especie o tipo.</summary>
    public enum EnumEfectividades { EFICAZ, NEUTRAL, POCO_EFICAZ, INMUNE }
    
    /// <summary>Posibles efectos secundarios sin riesgo.</summary>
    public enum EnumEfectosImplícitos { PARALIZAR, CONFUNDIR, ENVENENAR, CONGELAR, QUEMAR }
    
    /// <summary>Posibles efectos secundarios principales de ataque.</summary>
    public enum EnumEfectosSecundarios {
        /// <summary>
        /// SIN_EFECTO is 0, so a default or unset value reads as "no effect". Later members get
        /// their numbers from their position.
        /// </summary>
        SIN_EFECTO, ALTERA_ESTADO_RIVAL, ALTERA_STATS,
        /// <summary>
        /// This CURA is 3 here. EnumFlags also has a CURA member; they are separate types with
        /// unrelated numbers.
        /// </summary>
        CURA, DAÑA_RIVAL_Y_ALTERA_SU_ESTADO, CONFUNDE_RIVAL_Y_ALTERA_SUS_STATS, DAÑA_RIVAL_Y_ALTERA_SUS_STATS, DAÑA_RIVAL_Y_ALTERA_STATS_USUARIO, DAÑA_RIVAL_Y_CURA_USUARIO,
        KO, AFECTA_AL_CAMPO_DE_BATALLA, AFECTA_AL_EQUIPO_POKÉMON, OBLIGA_A_CAMBIAR_POKÉMON, MISCELÁNEO
    }
    
    /// <summary>Posibles flags de movimiento.</summary>
    public enum EnumFlags {
        /// <summary>
        /// There are 14 flags, numbered 0 to 13 in declaration order. Adding new ones at the end
        /// keeps existing numbers stable.
        /// </summary>
        CONTACTO, CARGA_REQUERIDA, RECARGA_REQUERIDA, BLOQUEABLE_PROTECCIÓN_DETECCIÓN, REFLEJABLE_CAPA_MÁGICA,
        ROBO, REFLEJABLE_MOVIMIENTO_ESPEJO, PUÑETAZO, SONORO, AFECTADO_POR_GRAVEDAD, DERRITE_CONGELACIÓN,
        GOLPEA_AL_LEJANO_ENBATALLA_TRIPLE, CURA, GOLPEA_A_TRAVÉS_DE_SUSTITUTO
    }
    
    /// <summary>Posibles grupos huevo.</summary>
    public enum EnumGruposHuevo {
        /// <summary>
        /// VACÍO is 0, so default(EnumGruposHuevo), an uninitialised field, and a cast from 0 all
        /// give VACÍO rather than a real group. Keep it first.
        /// </summary>
        VACÍO, MONSTRUO, AGUA1, BICHO, VOLADOR, TIERRA, HADA, PLANTA, FORMA_HUMANA,
        AGUA3, MINERAL, INDETERMINADO, AGUA2, DITTO, DRAGÓN, NO_HUEVO
    }
    
    /// <summary>Posibles lenguajes de un Pokémon en su punto de origen.</summary>
    public enum EnumLenguajeOrigen : int { NINGUNO, JAPONÉS, INGLÉS, FRANCÉS, ITALIANO, ALEMÁN, DESCONOCIDO, CASTELLANO, KOREANO }
    
    /// <summary>Posibles naturalezas de un Pokémon.</summary>
    public enum EnumNaturalezas {
        /// <summary>
        /// Values are implicit and follow declaration order, from FUERTE = 0 to RARA = 24, so there
        /// are 25 natures. Inserting or reordering a name shifts every later number and changes how
        /// any stored integer maps back to a nature.
        /// </summary>
        FUERTE, HURAÑA, AUDAZ, FIRME, PÍCARA, OSADA,
        DÓCIL, PLÁCIDA, AGITADA, FLOJA, MIEDOSA,
        ACTIVA, SERIA, ALEGRE, INGENUA,
        MODESTA, AFABLE, MANSA, TÍMIDA, ALOCADA, SERENA,
        AMABLE, GROSERA, CAUTA, RARA
    }
    
    /// <summary>Posibles objetivos de un movimiento.</summary>
    public enum EnumObjetivos {
        /// <summary>
        /// ELEGIDO is 0, so it is the default target. The 14 members run from 0 to 13, and
        /// reordering them changes the stored meaning.
        /// </summary>
        ELEGIDO, DEPENDE_DE_ATAQUE, COMPAÑERO_A_ELEGIR, RIVAL_QUE_USE_MOVIMIENTO_CON_CONTACTO, RESTO_DE_POKÉMON, RIVALES, TODO_EL_EQUIPO_DEL_USUARIO,
        USUARIO, TODOS_LOS_POKÉMON_EN_COMBATE, ALEATORIO, CAMPO_DE_BATALLA, CAMPO_RIVAL, COMPAÑEROS, ÚLTIMO_RIVAL_QUE_ATACÓ_A_USUARIO
    }
    
    /// <summary>Posibles géneros de un Pokémon.</summary>
    public enum EnumSexos { MACHO, HEMBRA_12_5, HEMBRA_25, HEMBRA_50, HEMBRA_75, HEMBRA_87_5, HEMBRA, SIN_GÉNERO }
    
    /// <summary>Posibles statistiscos de combate.</summary>
    public enum EnumStatsCombate { NINGUNO, ATAQUE, DEFENSA, ATAQUE_ESPECIAL, DEFENSA_ESPECIAL, VELOCIDAD, PRECISIÓN, EVASIÓN, TODOS }
    
    /// <summary>Posibles statistiscos de los Pokémon.</summary>
    public enum EnumStatsPokémon { PS, ATAQUE, DEFENSA, VELOCIDAD, ATAQUE_ESPECIAL, DEFENSA_ESPECIAL }
    
    /// <summary>Posibles tipos de encuentro en agua.</summary>
    public enum EnumTipoEncuentroAgua { DESACTIVADO, SURFEANDO, SURFEANDO_BUCEANDO }

    /// <summary>Posibles tipos de encuentro en tierra.</summary>
    public enum EnumTipoEncuentroTierra { DESACTIVADO, TIERRA_CUEVA_EDIFICIO, CUEVA, HIERBA_BAJA, HIERBA_ALTA }

    /// <summary>Posibles tipos de encuentro en tierra en dobles.</summary>
    public enum EnumTipoEncuentroTierraDoble { DESACTIVADO, HIERBA_BAJA, HIERBA_ALTA }

    /// <summary>Posibles tipos de encuentro en tierra especial.</summary>
    public enum EnumTipoEncuentroTierraEspecial { DESACTIVADO, ACTIVADO }
    
    /// <summary>Posibles tipos de evolución.</summary>
    public enum EnumTipoEvolución { DESCONOCIDA, PRIMERA_EVOLUCIÓN, SEGUNDA_EVOLUCIÓN, NO_EVOLUCIONA }
    
    /// <summary>Posibles tipos elementales de los Pokémon.</summary>
    public enum EnumTipos { NORMAL, LUCHA, VOLADOR, VENENO, TIERRA, ROCA, BICHO, FANTASMA, ACERO, FUEGO, AGUA, PLANTA, ELÉCTRICO, PSÍQUICO, HIELO, DRAGÓN, SINIESTRO }

    /// <summary>Posibles versiones de los juegos.</summary>
    public enum EnumVersiones { ZAFIRO, RUBÍ, ESMERALDA, ROJO_FUEGO, VERDE_HOJA, HEART_GOLD, SOUL_SILVER, DIAMANTE, PERLA, PLATINO, COLLOSEUM_XD, BLANCO, NEGRO }

    /// <summary>Versiones de la quinta generación con descripciones propias de cada Pokémon.</summary>
    public enum EnumVersionesV { BLANCO, NEGRO }

    /// <summary>Posibles métodos de evolución (identificador de 16 bits del bloque de evolución).</summary>
    public enum EnumTiposEvoluciones {
        NINGUNO, FELICIDAD, FELICIDAD_DÍA, FELICIDAD_NOCHE, SUBIR_NIVEL, INTERCAMBIO, INTERCAMBIO_CON_OBJETO, INTERCAMBIO_POR_POKÉMON,
        CON_OBJETO, ATAQUE_MAYOR_DEFENSA, ATAQUE_IGUAL_DEFENSA, ATAQUE_MENOR_DEFENSA, PIDH_MOD10_MENOR_IGUAL_4, PIDH_MOD10_MAYOR_IGUAL_5,
        NIVEL_ESPECIAL, FREE_PARTY_SPOT, BELLEZA, MACHO_CON_OBJETO, HEMBRA_CON_OBJETO, SUBIR_NIVEL_DÍA_CON_OBJETO, SUBIR_NIVEL_NOCHE_CON_OBJETO,
        SUBIR_NIVEL_CON_ATAQUE, SUBIR_NIVEL_CON_POKÉMON_EN_EQUIPO, SUBIR_NIVEL_MACHO, SUBIR_NIVEL_HEMBRA, SUBIR_NIVEL_CUEVA_ELECTROROCA,
        SUBIR_NIVEL_BOSQUE_AZULEJO, SUBIR_NIVEL_MONTE_TUERCA
    }
}