DELIMITER $$
CREATE OR REPLACE PROCEDURE operacionesCatalogoProductos(IN opcion INT, IN texto VARCHAR(100), IN sucursal INT)
BEGIN
    IF opcion = 1 THEN
        SELECT p.codigoInterno, p.codigoBarra, p.descripcion, p.precioVenta, IFNULL(e.existencia, 0) AS existencia
        FROM productos p
        LEFT JOIN existencias e ON e.idProducto = p.idProducto AND e.idSucursal = sucursal
        WHERE p.codigoInterno LIKE CONCAT(texto, '%') OR p.codigoBarra LIKE CONCAT(texto, '%')
           OR p.descripcion LIKE CONCAT('%', texto, '%')
        ORDER BY p.descripcion
        LIMIT 500;
    END IF;
END$$
DELIMITER ;
