CREATE TABLE [PCParametro] (
	[PCParametroID] INTEGER PRIMARY KEY,
	[PCParametroTipo] VARCHAR(40),
	[PCParametroAtributo] VARCHAR(40),
	[PCParametroValor] TEXT
);
CREATE TABLE [PCPlanPago] (
	[PCPlanPagoID] INTEGER PRIMARY KEY,
	[CorredorId] BIGINT,
	[TipoPresentacion] VARCHAR(40),
	[ConsultaFechaHora] DATETIME,
	[ContratanteCodIdentificador] VARCHAR(40),
	[PlanPagoCuotaVencimiento] DATETIME
);
CREATE TABLE [PCPoliza] (
	[PCPolizaId] INTEGER PRIMARY KEY,
	[PPlanPagoId] BIGINT,
	[PConsultaFechaHora] DATETIME,
	[PCorredorId] BIGINT,
	[PPlanPagoDocumentado] BOOLEAN,
	[PPlanPagoFolio] VARCHAR(40),
	[PPlanPagoVigenciaDesde] DATETIME,
	[PPlanPagoVigenciaHasta] DATETIME,
	[PContratanteCodIdentificador] VARCHAR(40),
	[PContratanteNombreCompleto] VARCHAR(100),
	[PPolizaNumero] VARCHAR(40),
	[PPolizaEndosoNumeros] SMALLINT,
	[PPolizaFechaEmision] DATETIME,
	[PPolizaReaseguroFacultativo] BOOLEAN,
	[PNroPropuesta] VARCHAR(40),
	[PTipoEndosoNombre] VARCHAR(40),
	[PPolizaEndosoMonto] DECIMAL(18,2),
	[PMonedaCodigo] VARCHAR(10),
	[PCorredorCodIdentificador] VARCHAR(40),
	[PCorredorNombre] VARCHAR(100),
	[PPolizaRenovacion] BOOLEAN,
	[PPolizaCoaseguro] BOOLEAN,
	[PPolizaTipoDocumentacion] SMALLINT,
	[PPolizaProvisoria] BOOLEAN,
	[PPolizaParticipacion] VARCHAR(40),
	[PPolizaEstado] SMALLINT
);
CREATE TABLE [Contratante] (
	[ContratanteId] BIGINT NOT NULL,
	[PCCorredorId] BIGINT NOT NULL,
	[ContratanteNombreCompleto] VARCHAR(100),
	[ContratanteCodIdentificador] VARCHAR(40),
	PRIMARY KEY ([ContratanteId], [PCCorredorId])
);
