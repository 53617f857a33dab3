-- Envios entre sucursales, sus lineas y las notificaciones de cada sucursal
DROP TABLE IF EXISTS enviosDetalle;
DROP TABLE IF EXISTS envios;
DROP TABLE IF EXISTS notificaciones;

-- estatusEnvio: 1 capturado, 2 rechazado, 3 en ruta, 4 entregado, 5 recibido, 6 cancelado, 7 cerrado
-- pagado: 0 por cobrar, 1 pago parcial, 2 pagado, 3 por firma
CREATE TABLE envios (
  idPedido INT AUTO_INCREMENT PRIMARY KEY,
  fecha DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  descripcion VARCHAR(200) NOT NULL DEFAULT '',
  idUsuarioOrigen INT NOT NULL,
  idSucursalOrigen INT NOT NULL,
  idUsuarioDestino INT NOT NULL DEFAULT 0,
  idSucursalDestino INT NOT NULL,
  tipo VARCHAR(20) NOT NULL DEFAULT 'Nota',
  estatusEnvio INT NOT NULL DEFAULT 1,
  pagado INT NOT NULL DEFAULT 0,
  chofer VARCHAR(100) NOT NULL DEFAULT '',
  importe DECIMAL(12,2) NOT NULL DEFAULT 0,
  fechaPago DATETIME NULL,
  montoAbono DECIMAL(12,2) NOT NULL DEFAULT 0,
  idSucursalPago INT NOT NULL DEFAULT 0,
  observaciones VARCHAR(500) NOT NULL DEFAULT '',
  idUsuarioRecibe INT NULL,
  fechaRecepcion DATETIME NULL,
  observacionesRecibe VARCHAR(500) NOT NULL DEFAULT '',
  inventarioRegresado INT NOT NULL DEFAULT 0
);

CREATE TABLE enviosDetalle (
  idPedido INT NOT NULL,
  idProducto INT NOT NULL,
  cantidad DECIMAL(12,2) NOT NULL,
  precio DECIMAL(12,2) NOT NULL DEFAULT 0,
  PRIMARY KEY (idPedido, idProducto)
);

CREATE TABLE notificaciones (
  idNotificacion INT AUTO_INCREMENT PRIMARY KEY,
  idSucursal INT NOT NULL,
  fecha DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  mensaje VARCHAR(500) NOT NULL
);

DELIMITER $$
-- suma las lineas del envio a la existencia de la sucursal
CREATE OR REPLACE PROCEDURE sumarEnvioAExistencias(p_idPedido INT, p_idSucursal INT)
BEGIN
  INSERT INTO existencias (idProducto, idSucursal, existencia)
    SELECT idProducto, p_idSucursal, cantidad FROM enviosDetalle WHERE idPedido = p_idPedido
  ON DUPLICATE KEY UPDATE existencia = existencia + VALUES(existencia);
END$$


-- 1 envios de la sucursal en el rango, 2 lineas de un envio, 3 registrar la recepcion en la sucursal destino
CREATE OR REPLACE PROCEDURE operacionesEnvios(p_opcion INT, p_idPedido INT, p_idSucursal INT,
  p_fechaInicial VARCHAR(10), p_fechaFinal VARCHAR(10), p_idUsuario INT, p_observaciones VARCHAR(500))
BEGIN
  IF p_opcion = 1 THEN
    SELECT e.idPedido, e.descripcion, e.idUsuarioOrigen, e.idSucursalOrigen, e.idUsuarioDestino,
           e.idSucursalDestino, e.tipo, e.pagado, COALESCE(u.nombre, '') AS usuario, e.observaciones,
           e.estatusEnvio, IF(e.idSucursalDestino = p_idSucursal, 1, 0) AS recibido,
           DATE_FORMAT(e.fecha, '%Y-%m-%d') AS fecha, e.chofer, e.importe,
           DATE_FORMAT(COALESCE(e.fechaPago, e.fecha), '%Y-%m-%d') AS fechaPago, e.montoAbono,
           GREATEST(e.importe - e.montoAbono, 0) AS montoRestante, e.idSucursalPago
    FROM envios e LEFT JOIN usuarios u ON u.idUsuario = e.idUsuarioOrigen
    WHERE (e.idSucursalOrigen = p_idSucursal OR e.idSucursalDestino = p_idSucursal)
      AND DATE(e.fecha) BETWEEN p_fechaInicial AND p_fechaFinal
    ORDER BY e.idPedido;
  ELSEIF p_opcion = 2 THEN
    SELECT COALESCE(p.codigoInterno, d.idProducto) AS codigo, COALESCE(p.descripcion, '') AS descripcion,
           d.cantidad, d.precio
    FROM enviosDetalle d LEFT JOIN productos p ON p.idProducto = d.idProducto
    WHERE d.idPedido = p_idPedido;
  ELSEIF p_opcion = 3 THEN
    UPDATE envios SET estatusEnvio = 5, idUsuarioRecibe = p_idUsuario, fechaRecepcion = NOW(),
           observacionesRecibe = p_observaciones
    WHERE idPedido = p_idPedido AND idSucursalDestino = p_idSucursal AND estatusEnvio NOT IN (5, 6);
    IF ROW_COUNT() = 1 THEN
      CALL sumarEnvioAExistencias(p_idPedido, p_idSucursal);
      SELECT 0 AS resultado;
    ELSE
      SELECT 1 AS resultado;
    END IF;
  END IF;
END$$

-- 31 regresa a la sucursal origen el inventario de un envio cancelado (estatus 6) no recibido, una sola vez
CREATE OR REPLACE PROCEDURE operacionesPedidos(p_opcion INT, p_idPedido INT, p_idSucursal INT, p_idCliente INT)
BEGIN
  IF p_opcion = 31 THEN
    UPDATE envios SET inventarioRegresado = 1
    WHERE idPedido = p_idPedido AND idSucursalOrigen = p_idSucursal AND idSucursalDestino = p_idCliente
      AND estatusEnvio = 6 AND fechaRecepcion IS NULL AND inventarioRegresado = 0;
    IF ROW_COUNT() = 1 THEN
      CALL sumarEnvioAExistencias(p_idPedido, p_idSucursal);
      SELECT 0 AS resultado;
    ELSE
      SELECT 1 AS resultado;
    END IF;
  END IF;
END$$

-- 0 notificaciones de la sucursal en el rango
CREATE OR REPLACE PROCEDURE operacionesNotificaciones(p_opcion INT, p_idSucursal INT,
  p_fechaInicial VARCHAR(10), p_fechaFinal VARCHAR(10))
BEGIN
  IF p_opcion = 0 THEN
    SELECT idNotificacion, DATE_FORMAT(fecha, '%Y-%m-%d %H:%i') AS fecha, mensaje FROM notificaciones
    WHERE idSucursal = p_idSucursal AND DATE(fecha) BETWEEN p_fechaInicial AND p_fechaFinal
    ORDER BY fecha DESC;
  END IF;
END$$

DELIMITER ;

INSERT INTO envios (descripcion, idUsuarioOrigen, idSucursalOrigen, idSucursalDestino, tipo, estatusEnvio, chofer, importe, observaciones)
VALUES ('Material de la sucursal 2', 1, 2, 1, 'Nota', 3, 'JUAN PEREZ', 750.00, 'Entregar en bodega'),
       ('Resurtido a la sucursal 3', 1, 1, 3, 'Traspaso', 1, 'JUAN PEREZ', 0, '');
INSERT INTO enviosDetalle (idPedido, idProducto, cantidad, precio)
SELECT 1, idProducto, 5, precioVenta FROM productos WHERE codigoInterno IN ('001', '002');
INSERT INTO notificaciones (idSucursal, mensaje) VALUES (1, 'La sucursal 2 le envio el pedido 1');
