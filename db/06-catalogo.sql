DELIMITER $$
CREATE OR REPLACE PROCEDURE operacionesCatalogoProductos(IN opcion INT, IN texto VARCHAR(100), IN sucursal INT)
BEGIN
    IF opcion = 1 THEN
        SELECT p.codigoInterno AS `Código`, p.codigoBarra AS `Código de barras`, p.descripcion AS `Descripción`,
               p.precioVenta AS `Precio`, IFNULL(e.existencia, 0) AS `Existencia`
        FROM productos p
        LEFT JOIN existencias e ON e.idProducto = p.idProducto AND e.idSucursal = sucursal
        WHERE p.codigoInterno LIKE CONCAT(texto, '%') OR p.codigoBarra LIKE CONCAT(texto, '%')
           OR p.descripcion LIKE CONCAT('%', texto, '%')
        ORDER BY p.descripcion
        LIMIT 500;
    END IF;
END$$
DELIMITER ;
