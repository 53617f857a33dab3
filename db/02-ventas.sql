-- Productos, existencias por sucursal, tickets de venta y devolucion con sus lineas, marcas de venta atipica y emisor
DROP VIEW IF EXISTS lineasTicket;
DROP TABLE IF EXISTS ventasAtipicas;
DROP TABLE IF EXISTS ventas;
DROP TABLE IF EXISTS productosDevolucion;
DROP TABLE IF EXISTS tickets;
DROP TABLE IF EXISTS existencias;
DROP TABLE IF EXISTS productos;
DROP TABLE IF EXISTS emisor;

CREATE TABLE productos (
  idProducto INT PRIMARY KEY,
  codigoInterno VARCHAR(30) NOT NULL,
  codigoBarra VARCHAR(30) NOT NULL,
  descripcion VARCHAR(200) NOT NULL,
  precioVenta DECIMAL(12,2) NOT NULL DEFAULT 0
);

-- disponibilidad: 0 disponible, 1 no se maneja en la sucursal, 2 sobre pedido
CREATE TABLE existencias (
  idProducto INT NOT NULL,
  idSucursal INT NOT NULL,
  existencia DECIMAL(12,2) NOT NULL DEFAULT 0,
  disponibilidad INT NOT NULL DEFAULT 0,
  PRIMARY KEY (idProducto, idSucursal)
);

-- tipo: 1 venta, 2 devolucion; numerados por dia y sucursal. estatus: 1 impreso, 2 cancelado, 3 pagado
CREATE TABLE tickets (
  tipo INT NOT NULL,
  idTicket INT NOT NULL,
  fecha DATE NOT NULL,
  idSucursal INT NOT NULL,
  monto DECIMAL(12,2) NOT NULL DEFAULT 0,
  descuento DECIMAL(12,2) NOT NULL DEFAULT 0,
  idTipoPago INT NOT NULL DEFAULT 1,
  idUsuario INT NOT NULL,
  nombreUsuario VARCHAR(100) NOT NULL DEFAULT '',
  estatus INT NOT NULL DEFAULT 1,
  idUsuarioCancela INT NULL,
  fechaRegistro DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (tipo, idSucursal, fecha, idTicket)
);

-- Lineas que escribe la cadena del formulario; fechaTicket queda nula hasta que se mueven las existencias
CREATE TABLE ventas (
  idVenta INT AUTO_INCREMENT PRIMARY KEY,
  idProducto INT NOT NULL,
  cantidad DECIMAL(12,2) NOT NULL,
  monto DECIMAL(12,2) NOT NULL,
  idTicket INT NOT NULL,
  origen INT NOT NULL DEFAULT 1,
  fecha DATETIME NOT NULL,
  idSucursal INT NOT NULL,
  precioProducto DECIMAL(12,2) NOT NULL,
  fechaTicket DATE NULL
);

CREATE TABLE productosDevolucion LIKE ventas;
ALTER TABLE productosDevolucion CHANGE idTicket idDevolucion INT NOT NULL;

CREATE VIEW lineasTicket AS
  SELECT 1 AS tipo, idVenta AS id, idProducto, cantidad, monto, idTicket, idSucursal, precioProducto, fechaTicket FROM ventas
  UNION ALL
  SELECT 2, idVenta, idProducto, cantidad, monto, idDevolucion, idSucursal, precioProducto, fechaTicket FROM productosDevolucion;

CREATE TABLE ventasAtipicas (
  tipo INT NOT NULL,
  idTicket INT NOT NULL,
  fecha DATE NOT NULL,
  idSucursal INT NOT NULL,
  tipoAutenticacion VARCHAR(100) NOT NULL DEFAULT '',
  idUsuario INT NOT NULL,
  fechaRegistro DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (tipo, idSucursal, fecha, idTicket)
);

CREATE TABLE emisor (
  idEmisor INT PRIMARY KEY,
  serie VARCHAR(10) NOT NULL,
  nombre VARCHAR(200) NOT NULL,
  rfc VARCHAR(13) NOT NULL
);

DELIMITER $$

-- 1 producto por codigo de barras o interno, con su existencia en la sucursal
CREATE OR REPLACE PROCEDURE operacionesProductos(pOpcion INT, pCodigoInterno VARCHAR(30), pCodigoBarra VARCHAR(30), pIdSucursal INT)
BEGIN
  IF pOpcion = 1 THEN
    SELECT p.idProducto, p.codigoInterno, p.codigoBarra, p.descripcion, p.precioVenta,
           IFNULL(e.existencia, 0) AS existencia, IFNULL(e.disponibilidad, 0) AS disponibilidad
    FROM productos p LEFT JOIN existencias e ON e.idProducto = p.idProducto AND e.idSucursal = pIdSucursal
    WHERE p.codigoBarra = pCodigoBarra OR p.codigoInterno = pCodigoInterno
    LIMIT 1;
  END IF;
END$$

-- Suma signo * cantidad de las lineas del ticket a la existencia; fechaLinea nula toma las lineas recien guardadas
CREATE OR REPLACE PROCEDURE moverExistencias(pTipo INT, pIdTicket INT, pFechaLinea DATE, pIdSucursal INT, pSigno INT)
BEGIN
  INSERT INTO existencias (idProducto, idSucursal, existencia)
    SELECT idProducto, pIdSucursal, pSigno * SUM(cantidad) FROM lineasTicket
    WHERE tipo = pTipo AND idTicket = pIdTicket AND idSucursal = pIdSucursal AND fechaTicket <=> pFechaLinea
    GROUP BY idProducto
  ON DUPLICATE KEY UPDATE existencia = existencia + VALUES(existencia);
END$$

-- Venta: 10 nuevo numero, 1 mover existencias de las lineas guardadas, 11 lineas, 12 cancelar, 24 pagar
-- Devolucion: 20 nuevo numero, 21 mover existencias, 22 lineas, 23 cancelar
CREATE OR REPLACE PROCEDURE operacionesVentas(pOpcion INT, pIdTicket INT, pFecha DATE, pIdSucursal INT, pMonto DECIMAL(12,2),
  pIdUsuario INT, pDescuento DECIMAL(12,2), pIdTipoPago INT, pNombreUsuario VARCHAR(100))
BEGIN
  DECLARE vTipo INT DEFAULT IF(pOpcion BETWEEN 20 AND 23, 2, 1);
  DECLARE vId INT;
  IF pOpcion IN (10, 20) THEN
    SELECT IFNULL(MAX(idTicket), 0) + 1 INTO vId FROM tickets
    WHERE tipo = vTipo AND idSucursal = pIdSucursal AND fecha = pFecha FOR UPDATE;
    INSERT INTO tickets (tipo, idTicket, fecha, idSucursal, monto, descuento, idTipoPago, idUsuario, nombreUsuario)
    VALUES (vTipo, vId, pFecha, pIdSucursal, pMonto, pDescuento, pIdTipoPago, pIdUsuario, pNombreUsuario);
    SELECT vId AS idTicket;
  ELSEIF pOpcion IN (1, 21) THEN
    CALL moverExistencias(vTipo, pIdTicket, NULL, pIdSucursal, IF(vTipo = 1, -1, 1));
    UPDATE ventas SET fechaTicket = pFecha WHERE vTipo = 1 AND idTicket = pIdTicket AND idSucursal = pIdSucursal AND fechaTicket IS NULL;
    UPDATE productosDevolucion SET fechaTicket = pFecha WHERE vTipo = 2 AND idDevolucion = pIdTicket AND idSucursal = pIdSucursal AND fechaTicket IS NULL;
  ELSEIF pOpcion IN (11, 22) THEN
    SELECT t.estatus, p.codigoInterno, l.cantidad, p.descripcion, p.codigoBarra, l.precioProducto,
           ROUND(l.monto - l.monto / 1.16, 2) AS iva, l.monto, l.idProducto, t.nombreUsuario,
           CONCAT(DATE_FORMAT(t.fecha, '%d/%m/%Y'), DATE_FORMAT(t.fechaRegistro, ' %H:%i:%s')) AS fechaTicket
    FROM tickets t
    JOIN lineasTicket l ON l.tipo = t.tipo AND l.idTicket = t.idTicket AND l.idSucursal = t.idSucursal AND l.fechaTicket = t.fecha
    JOIN productos p ON p.idProducto = l.idProducto
    WHERE t.tipo = vTipo AND t.idTicket = pIdTicket AND t.fecha = pFecha AND t.idSucursal = pIdSucursal
    ORDER BY l.id;
  ELSEIF pOpcion IN (12, 23) THEN
    UPDATE tickets SET estatus = 2, idUsuarioCancela = pIdUsuario
    WHERE tipo = vTipo AND idTicket = pIdTicket AND fecha = pFecha AND idSucursal = pIdSucursal AND estatus <> 2;
    IF ROW_COUNT() = 0 THEN
      SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'El ticket no existe o ya esta cancelado';
    END IF;
    CALL moverExistencias(vTipo, pIdTicket, pFecha, pIdSucursal, IF(vTipo = 1, 1, -1));
  ELSEIF pOpcion = 24 THEN
    UPDATE tickets SET estatus = 3
    WHERE tipo = 1 AND idTicket = pIdTicket AND fecha = pFecha AND idSucursal = pIdSucursal AND estatus = 1;
    IF ROW_COUNT() = 0 THEN
      SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'El ticket no existe o no esta impreso';
    END IF;
  END IF;
END$$

-- 1 marca del ticket, 2 marcar el ticket como atipico
CREATE OR REPLACE PROCEDURE operacionesVentasAtipicas(pOpcion INT, pTipo INT, pIdTicket INT, pFecha DATE, pIdSucursal INT,
  pTipoAutenticacion VARCHAR(100), pIdUsuario INT)
BEGIN
  IF pOpcion = 1 THEN
    SELECT tipoAutenticacion, idUsuario FROM ventasAtipicas
    WHERE tipo = pTipo AND idTicket = pIdTicket AND fecha = pFecha AND idSucursal = pIdSucursal;
  ELSEIF pOpcion = 2 THEN
    INSERT IGNORE INTO ventasAtipicas (tipo, idTicket, fecha, idSucursal, tipoAutenticacion, idUsuario)
    VALUES (pTipo, pIdTicket, pFecha, pIdSucursal, pTipoAutenticacion, pIdUsuario);
  END IF;
END$$

-- 1 emisor de las facturas
CREATE OR REPLACE PROCEDURE operacionesEmisor(pOpcion INT)
BEGIN
  IF pOpcion = 1 THEN
    SELECT serie, nombre, rfc FROM emisor ORDER BY idEmisor LIMIT 1;
  END IF;
END$$

DELIMITER ;

INSERT INTO productos (idProducto, codigoInterno, codigoBarra, descripcion, precioVenta) VALUES
  (1, 'TOR014', '7501000000011', 'TORNILLO HEXAGONAL 1/4 X 2', 2.50),
  (2, 'MAR016', '7501000000028', 'MARTILLO DE UNA 16 OZ', 185.00),
  (3, 'CEM050', '7501000000035', 'CEMENTO GRIS 50 KG', 250.00),
  (4, 'PIN019', '7501000000042', 'PINTURA VINILICA BLANCA 19 L', 1160.00),
  (5, '987654', '987654', 'DESCUENTO', 0.00),
  (6, '001', '001', 'ARTICULO ESPECIAL 1', 100.00),
  (7, '002', '002', 'ARTICULO ESPECIAL 2', 50.00),
  (8, 'TIN110', '7501000000059', 'TINACO 1100 L', 2320.00),
  (9, 'VEN120', '7501000000066', 'VENTANA DE ALUMINIO 1.20 X 1.00', 1740.00),
  (10, 'LLA014', '7501000000073', 'LLAVE STILSON 14', 348.00);

-- Producto 8 no se maneja en la sucursal 1, el 9 es sobre pedido, el 10 no tiene existencia
INSERT INTO existencias (idProducto, idSucursal, existencia, disponibilidad)
  SELECT p.idProducto, s.n,
         CASE p.idProducto WHEN 5 THEN 999999 WHEN 10 THEN 0 ELSE 100 END,
         CASE WHEN p.idProducto = 8 AND s.n = 1 THEN 1 WHEN p.idProducto = 9 THEN 2 ELSE 0 END
  FROM productos p CROSS JOIN (SELECT 1 AS n UNION SELECT 2 UNION SELECT 3 UNION SELECT 4 UNION SELECT 5 UNION SELECT 6) s;

INSERT INTO emisor (idEmisor, serie, nombre, rfc) VALUES (1, 'A', 'DISTRIBUIDORA ALFA COMERCIAL SA DE CV', 'AAA010101AAA');
