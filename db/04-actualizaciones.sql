-- Actions received from the central server (ActualizacionesSistema)
DROP TABLE IF EXISTS accionesSistema;
CREATE TABLE accionesSistema (
  idAccion VARCHAR(30) NOT NULL PRIMARY KEY,
  accion TEXT NOT NULL,
  descripcion VARCHAR(200) NOT NULL DEFAULT '',
  mensaje TEXT NOT NULL DEFAULT '',
  estatus INT NOT NULL DEFAULT 0,
  mensajeEjecucion TEXT NOT NULL DEFAULT '',
  vigenciaMensaje DATE NULL,
  tipo INT NOT NULL,
  fecha DATE NOT NULL,
  fechaEjecucion DATETIME NULL
);

DELIMITER $$
-- opcion 1: saves an action received; 3: records its status; 4: messages still in force
CREATE OR REPLACE PROCEDURE operacionesActualizaciones(pOpcion INT, pIdAccion VARCHAR(30), pAccion TEXT, pDescripcion VARCHAR(200),
  pMensaje TEXT, pEstatus INT, pMensajeEjecucion TEXT, pVigenciaMensaje VARCHAR(10), pTipo INT, pFecha VARCHAR(10), pIdSucursal INT)
BEGIN
  IF pOpcion = 1 THEN
    INSERT INTO accionesSistema(idAccion, accion, descripcion, mensaje, estatus, mensajeEjecucion, vigenciaMensaje, tipo, fecha)
    VALUES (pIdAccion, pAccion, pDescripcion, pMensaje, pEstatus, pMensajeEjecucion, NULLIF(pVigenciaMensaje, ''), pTipo, pFecha)
    ON DUPLICATE KEY UPDATE accion = pAccion, descripcion = pDescripcion, mensaje = pMensaje,
      vigenciaMensaje = NULLIF(pVigenciaMensaje, ''), tipo = pTipo, fecha = pFecha;
  ELSEIF pOpcion = 3 THEN
    UPDATE accionesSistema SET estatus = pEstatus, mensajeEjecucion = pMensajeEjecucion, fechaEjecucion = NOW() WHERE idAccion = pIdAccion;
  ELSEIF pOpcion = 4 THEN
    SELECT idAccion, tipo, mensaje, DATE_FORMAT(vigenciaMensaje, '%Y-%m-%d') AS vigenciaMensaje
    FROM accionesSistema WHERE tipo = 2 AND vigenciaMensaje >= CURDATE() ORDER BY idAccion;
  END IF;
END$$
DELIMITER ;
