-- Clients of the branches (Cliente, frmClientes) and the changes queued for the central server
DROP TABLE IF EXISTS clientes;
CREATE TABLE clientes (
  idCliente INT AUTO_INCREMENT PRIMARY KEY,
  descripcion VARCHAR(255) NOT NULL,
  telefono VARCHAR(20) NOT NULL,
  celular VARCHAR(20) NOT NULL DEFAULT '',
  direccion VARCHAR(255) NOT NULL DEFAULT '',
  fechaRegistro DATE NOT NULL,
  tipoCliente INT NOT NULL DEFAULT 0,
  rfcCliente VARCHAR(20) NOT NULL DEFAULT '',
  estatus INT NOT NULL DEFAULT 1,
  referencias VARCHAR(255) NOT NULL DEFAULT '',
  recibe VARCHAR(255) NOT NULL DEFAULT '',
  idMunicipio INT NOT NULL DEFAULT 0,
  idColonia INT NOT NULL DEFAULT 0,
  idCp INT NOT NULL DEFAULT 0,
  alerta VARCHAR(255) NOT NULL DEFAULT '',
  entrecalles VARCHAR(255) NOT NULL DEFAULT '',
  idSucursal INT NOT NULL,
  estatusCliente INT NOT NULL DEFAULT 0,
  idSegmentoCliente INT NOT NULL DEFAULT 0,
  KEY (telefono)
);

-- Filled by Cliente.GuardarDatosInternet
DROP TABLE IF EXISTS movimientosSucursal;
CREATE TABLE movimientosSucursal (
  idMovimiento INT AUTO_INCREMENT PRIMARY KEY,
  idAccion VARCHAR(20) NOT NULL,
  tipoAccion INT NOT NULL,
  accion TEXT NOT NULL,
  accionInsertar TEXT NOT NULL,
  idSucursal INT NOT NULL,
  fecha DATE NOT NULL,
  estatus INT NOT NULL,
  tipo INT NOT NULL,
  migrar INT NOT NULL,
  maquina VARCHAR(100) NOT NULL,
  identificador VARCHAR(50) NOT NULL
);

DELIMITER $$
-- opcion 0 insert, 1 find by phone, 2 report, 3 update, 4 delete, 10 list of the branch.
-- The RFC goes to entrecalles, as GuardarDatosInternet sends it to the central server; the phone identifies the client.
CREATE OR REPLACE PROCEDURE operacionesClientes(pOpcion INT, pIdCliente INT, pDescripcion VARCHAR(255), pTelefono VARCHAR(20),
  pCelular VARCHAR(20), pDireccion VARCHAR(255), pRfcCliente VARCHAR(20), pTipoCliente INT, pReferencias VARCHAR(255),
  pRecibe VARCHAR(255), pIdMunicipio INT, pIdColonia INT, pIdCp INT, pAlerta VARCHAR(255), pSucursal INT, pIdSegmentoCliente INT)
BEGIN
  IF pOpcion = 0 THEN
    IF EXISTS (SELECT 1 FROM clientes WHERE telefono = pTelefono AND estatus = 1) THEN
      SELECT '1' AS resultado;
    ELSE
      INSERT INTO clientes(descripcion, telefono, celular, direccion, fechaRegistro, tipoCliente, entrecalles, referencias, recibe,
        idMunicipio, idColonia, idCp, alerta, idSucursal, idSegmentoCliente)
      VALUES (pDescripcion, pTelefono, pCelular, pDireccion, CURDATE(), pTipoCliente, pRfcCliente, pReferencias, IFNULL(pRecibe, ''),
        pIdMunicipio, pIdColonia, pIdCp, IFNULL(pAlerta, ''), pSucursal, pIdSegmentoCliente);
      SELECT '0' AS resultado, LAST_INSERT_ID() AS idCliente;
    END IF;
  ELSEIF pOpcion = 1 THEN
    SELECT idCliente, descripcion, telefono, celular, direccion, referencias, recibe, idMunicipio, idColonia, idCp, estatus, alerta,
      entrecalles, estatusCliente, idSucursal AS sucursalAlta, idSegmentoCliente, 0 AS idEstado
    FROM clientes WHERE telefono = pTelefono AND estatus = 1;
  ELSEIF pOpcion = 2 THEN
    SELECT idCliente, descripcion, telefono, celular, direccion, referencias, entrecalles AS rfc, fechaRegistro
    FROM clientes WHERE estatus = 1 AND idSucursal = pSucursal ORDER BY descripcion;
  ELSEIF pOpcion = 3 THEN
    IF NOT EXISTS (SELECT 1 FROM clientes WHERE idCliente = pIdCliente AND estatus = 1) THEN
      SELECT '2' AS resultado;
    ELSE
      UPDATE clientes SET descripcion = pDescripcion, celular = pCelular, direccion = pDireccion, tipoCliente = pTipoCliente,
        entrecalles = pRfcCliente, referencias = pReferencias, recibe = IFNULL(pRecibe, ''), idMunicipio = pIdMunicipio,
        idColonia = pIdColonia, idCp = pIdCp, alerta = IFNULL(pAlerta, ''), estatusCliente = 2
      WHERE idCliente = pIdCliente;
      SELECT '0' AS resultado;
    END IF;
  ELSEIF pOpcion = 4 THEN
    IF NOT EXISTS (SELECT 1 FROM clientes WHERE idCliente = pIdCliente AND estatus = 1) THEN
      SELECT 1 AS resultado;
    ELSE
      UPDATE clientes SET estatus = 0 WHERE idCliente = pIdCliente;
      SELECT 0 AS resultado;
    END IF;
  ELSEIF pOpcion = 10 THEN
    SELECT idCliente AS Id, descripcion AS Nombre, telefono AS Telefono, celular AS Celular, direccion AS Direccion
    FROM clientes WHERE estatus = 1 AND idSucursal = pSucursal ORDER BY descripcion;
  END IF;
END$$
DELIMITER ;
