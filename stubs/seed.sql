-- Configuration and sample rows standing in for the production database's contents, so that the
-- program runs against the web services stand-in (stubs/WsStandIn, data.json) on this machine.
-- Run after src/schema.sql: sqlite3 backend.db < stubs/seed.sql

-- Where the web services are, and the credentials (the same as stubs/WsStandIn/data.json).
INSERT INTO [PCParametro] ([PCParametroID], [PCParametroTipo], [PCParametroAtributo], [PCParametroValor]) VALUES
	(1, 'WF', 'host', 'localhost'),
	(2, 'WF', 'port', '8081'),
	(3, 'WF', 'baseurl', '/ws/'),
	(4, 'WF', 'secure', '0'),
	(5, 'WF', 'Client_id', 'portal-corredores'),
	(6, 'WF', 'username', 'wsbroker'),
	(7, 'WF', 'password', 'Clave-2024'),
	(8, 'ws_poliza_nropropuesta', 'WS', 'nropropuesta'),
	(9, 'ws_polizas_nd_contratante', 'WS', 'polizasnd'),
	(10, 'ws_access_token', 'WS', 'token'),
	(11, 'ws_polizas_corredor', 'WS', 'polizas'),
	(12, 'VigenciaData', 'VigenciaData', '3600');

-- Contratantes of broker 1 and broker 2 (names as in data.json).
INSERT INTO [Contratante] ([ContratanteId], [PCCorredorId], [ContratanteNombreCompleto], [ContratanteCodIdentificador]) VALUES
	(10, 1, 'Juan Perez', '20123456'),
	(11, 1, 'Empresa Setenta y Siete SA', 'EMP-77'),
	(20, 2, 'Maria Gomez', '30555111');

-- Instalments, due dates relative to the day the seed runs:
-- broker 1 / 20123456: 2 past due, 3 upcoming; broker 1 / EMP-77: 1 past due, 2 upcoming;
-- broker 2 / 30555111: 1 past due, 1 upcoming.
INSERT INTO [PCPlanPago] ([PCPlanPagoID], [CorredorId], [TipoPresentacion], [ConsultaFechaHora], [ContratanteCodIdentificador], [PlanPagoCuotaVencimiento]) VALUES
	(1, 1, 'Cuotas', datetime('now', '-2 days'), '20123456', date('now', '-40 days')),
	(2, 1, 'Cuotas', datetime('now', '-2 days'), '20123456', date('now', '-10 days')),
	(3, 1, 'Cuotas', datetime('now', '-2 days'), '20123456', date('now', '+5 days')),
	(4, 1, 'Cuotas', datetime('now', '-2 days'), '20123456', date('now', '+35 days')),
	(5, 1, 'Cuotas', datetime('now', '-2 days'), '20123456', date('now', '+65 days')),
	(6, 1, 'Cuotas', datetime('now', '-2 days'), 'EMP-77', date('now', '-20 days')),
	(7, 1, 'Cuotas', datetime('now', '-2 days'), 'EMP-77', date('now', '+10 days')),
	(8, 1, 'Cuotas', datetime('now', '-2 days'), 'EMP-77', date('now', '+40 days')),
	(9, 2, 'Cuotas', datetime('now', '-2 days'), '30555111', date('now', '-15 days')),
	(10, 2, 'Cuotas', datetime('now', '-2 days'), '30555111', date('now', '+15 days'));
