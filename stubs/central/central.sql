-- Stand-in for the central server's database (loaded into selbefen_central, reached through QueryInternet):
-- the actions the central server sends to each branch, one row per action and branch.
DROP TABLE IF EXISTS accionesSucursal;
CREATE TABLE accionesSucursal (
  idAccion VARCHAR(30) NOT NULL,
  idSucursal INT NOT NULL,
  accion TEXT NOT NULL,
  descripcion VARCHAR(200) NOT NULL DEFAULT '',
  mensaje TEXT NOT NULL DEFAULT '',
  estatus INT NOT NULL DEFAULT 0,
  mensajeEjecucion TEXT NOT NULL DEFAULT '',
  vigenciaMensaje DATE NULL,
  tipo INT NOT NULL,
  fecha DATE NOT NULL,
  fechaEjecucion DATETIME NULL,
  PRIMARY KEY (idAccion, idSucursal)
);

DELIMITER $$
-- opcion 0: actions of the branch and date not yet executed; 3: records the status of one
CREATE OR REPLACE PROCEDURE operacionesActualizaciones(pOpcion INT, pIdAccion VARCHAR(30), pAccion TEXT, pDescripcion VARCHAR(200),
  pMensaje TEXT, pEstatus INT, pMensajeEjecucion TEXT, pVigenciaMensaje VARCHAR(10), pTipo INT, pFecha VARCHAR(10), pIdSucursal INT)
BEGIN
  IF pOpcion = 0 THEN
    SELECT idAccion, accion, descripcion, mensaje, estatus, mensajeEjecucion,
      IFNULL(DATE_FORMAT(vigenciaMensaje, '%Y-%m-%d'), '') AS vigenciaMensaje, tipo, DATE_FORMAT(fecha, '%Y-%m-%d') AS fecha
    FROM accionesSucursal WHERE idSucursal = pIdSucursal AND fecha = pFecha AND estatus <> 1 ORDER BY idAccion;
  ELSEIF pOpcion = 3 THEN
    UPDATE accionesSucursal SET estatus = pEstatus, mensajeEjecucion = pMensajeEjecucion, fechaEjecucion = NOW()
    WHERE idAccion = pIdAccion AND idSucursal = pIdSucursal;
  END IF;
END$$
DELIMITER ;
