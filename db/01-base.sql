-- Sucursales, usuarios y sus permisos, parametros generales, mensajes, impresoras por equipo y colores por usuario
DROP TABLE IF EXISTS sucursales;
DROP TABLE IF EXISTS usuarios;
DROP TABLE IF EXISTS permisosUsuario;
DROP TABLE IF EXISTS parametrosGenerales;
DROP TABLE IF EXISTS mensajes;

CREATE TABLE sucursales (
  idSucursal INT PRIMARY KEY,
  descripcion VARCHAR(60) NOT NULL
);

-- nivel de autorizacion: 0 ninguno, 1 administracion, 2 cancelaciones y devoluciones (incluye 1)
CREATE TABLE usuarios (
  idUsuario INT AUTO_INCREMENT PRIMARY KEY,
  usuario VARCHAR(30) NOT NULL UNIQUE,
  nombre VARCHAR(100) NOT NULL,
  contrasena VARCHAR(64) NOT NULL,
  nivel INT NOT NULL DEFAULT 0,
  recibirPedidos INT NOT NULL DEFAULT 0,
  idSucursal INT NOT NULL DEFAULT 1
);

CREATE TABLE permisosUsuario (
  idUsuario INT NOT NULL,
  codigo VARCHAR(10) NOT NULL,
  PRIMARY KEY (idUsuario, codigo)
);

CREATE TABLE parametrosGenerales (
  idParametro INT PRIMARY KEY,
  descripcion VARCHAR(200) NOT NULL,
  estatus INT NOT NULL DEFAULT 0
);

CREATE TABLE mensajes (
  clave VARCHAR(10) PRIMARY KEY,
  texto VARCHAR(255) NOT NULL
);

-- Elecciones de cada equipo y de cada usuario: se conservan al volver a cargar el archivo
CREATE TABLE IF NOT EXISTS impresoras (
  equipo VARCHAR(100) NOT NULL,
  clave VARCHAR(30) NOT NULL,
  impresora VARCHAR(150) NOT NULL,
  PRIMARY KEY (equipo, clave)
);

CREATE TABLE IF NOT EXISTS coloresElementos (
  idUsuario INT NOT NULL,
  elemento INT NOT NULL,
  color VARCHAR(20) NOT NULL,
  PRIMARY KEY (idUsuario, elemento)
);

INSERT INTO sucursales VALUES (1, 'MATRIZ'), (2, 'HUINALA'), (3, 'EL TRIUNFO'), (4, 'CENTRO'), (5, 'NORTE'), (6, 'SUR');

INSERT INTO usuarios VALUES
  (1, 'admin', 'Administrador', 'admin', 2, 1, 1),
  (2, 'cajero', 'Cajero', 'cajero', 0, 0, 1);

INSERT INTO permisosUsuario VALUES
  (1, '11'), (1, '12'), (1, '21'), (1, '22'), (1, '25'), (1, '211112'), (1, '666777'), (1, '9111999'), (1, '1010');

INSERT INTO parametrosGenerales VALUES
  (3, 'Enviar los clientes al servidor central', 0),
  (14, 'Buscar pedidos y envios periodicamente', 1),
  (17, 'Vender productos que no se manejan en la sucursal', 0);

INSERT INTO mensajes VALUES ('00001', 'DISTRIBUIDORA ALFA');

DELIMITER $$

-- 1 usuario y contrasena validos: sus datos, 2 permisos del usuario
CREATE OR REPLACE PROCEDURE operacionesUsuarios(p_opcion INT, p_idUsuario INT, p_usuario VARCHAR(30), p_contrasena VARCHAR(64))
BEGIN
  IF p_opcion = 1 THEN
    SELECT idUsuario, nombre, nivel, recibirPedidos FROM usuarios
    WHERE usuario = p_usuario AND BINARY contrasena = p_contrasena;
  ELSEIF p_opcion = 2 THEN
    SELECT codigo FROM permisosUsuario WHERE idUsuario = p_idUsuario;
  END IF;
END$$

-- 1 colores del usuario, 2 guarda uno
CREATE OR REPLACE PROCEDURE operacionesColores(p_opcion INT, p_idUsuario INT, p_elemento INT, p_color VARCHAR(20))
BEGIN
  IF p_opcion = 1 THEN
    SELECT elemento, color FROM coloresElementos WHERE idUsuario = p_idUsuario;
  ELSEIF p_opcion = 2 THEN
    REPLACE INTO coloresElementos VALUES (p_idUsuario, p_elemento, p_color);
  END IF;
END$$

-- 1 impresoras del equipo, 2 guarda una
CREATE OR REPLACE PROCEDURE operacionesImpresoras(p_opcion INT, p_equipo VARCHAR(100), p_clave VARCHAR(30), p_impresora VARCHAR(150))
BEGIN
  IF p_opcion = 1 THEN
    SELECT clave, impresora FROM impresoras WHERE equipo = p_equipo;
  ELSEIF p_opcion = 2 THEN
    REPLACE INTO impresoras VALUES (p_equipo, p_clave, p_impresora);
  END IF;
END$$

-- 1 estatus del parametro
CREATE OR REPLACE PROCEDURE operacionesParametros(p_opcion INT, p_idParametro INT)
BEGIN
  IF p_opcion = 1 THEN
    SELECT estatus FROM parametrosGenerales WHERE idParametro = p_idParametro;
  END IF;
END$$

-- 1 todos los mensajes
CREATE OR REPLACE PROCEDURE operacionesMensajes(p_opcion INT, p_clave VARCHAR(10))
BEGIN
  IF p_opcion = 1 THEN
    SELECT clave, texto FROM mensajes;
  END IF;
END$$

DELIMITER ;
