-- FoodieDB in MariaDB's dialect: the tables of src/Models, the admin table and the stored
-- procedures that the pages call. Loading it again keeps the data that is there.
CREATE DATABASE IF NOT EXISTS FoodieDB;
USE FoodieDB;

CREATE USER IF NOT EXISTS 'foodie'@'localhost' IDENTIFIED BY 'foodie';
GRANT ALL PRIVILEGES ON FoodieDB.* TO 'foodie'@'localhost';

CREATE TABLE IF NOT EXISTS user_master (
    user_id INT AUTO_INCREMENT PRIMARY KEY,
    user_name VARCHAR(100),
    user_email VARCHAR(100),
    user_mobile VARCHAR(20),
    user_password VARCHAR(100),
    user_address VARCHAR(500)
);

CREATE TABLE IF NOT EXISTS food_item (
    f_id INT AUTO_INCREMENT PRIMARY KEY,
    f_name VARCHAR(100),
    f_detailes VARCHAR(1000),
    f_category VARCHAR(50),
    f_image VARCHAR(500),
    f_price VARCHAR(20)
);

CREATE TABLE IF NOT EXISTS order_mst (
    o_id INT AUTO_INCREMENT PRIMARY KEY,
    user_name VARCHAR(100),
    user_email VARCHAR(100),
    user_mobile VARCHAR(20),
    user_address VARCHAR(500),
    f_id INT NULL,
    f_name VARCHAR(100),
    f_image VARCHAR(500),
    f_price VARCHAR(20),
    user_id INT NOT NULL
);

CREATE TABLE IF NOT EXISTS admin_master (
    a_id VARCHAR(50) PRIMARY KEY,
    a_pass VARCHAR(50)
);
INSERT IGNORE INTO admin_master (a_id, a_pass) VALUES ('admin', 'admin123');

DELIMITER //

CREATE OR REPLACE PROCEDURE sp_adminlogin(IN a_id VARCHAR(50), IN a_pass VARCHAR(50))
BEGIN
    SELECT admin_master.a_id, admin_master.a_pass FROM admin_master
    WHERE admin_master.a_id = a_id AND admin_master.a_pass = a_pass;
END //

CREATE OR REPLACE PROCEDURE sp_addfood(IN f_name VARCHAR(100), IN f_detailes VARCHAR(1000),
    IN f_category VARCHAR(50), IN f_image VARCHAR(500), IN f_price VARCHAR(20))
BEGIN
    INSERT INTO food_item (f_name, f_detailes, f_category, f_image, f_price)
    VALUES (f_name, f_detailes, f_category, f_image, f_price);
END //

CREATE OR REPLACE PROCEDURE sp_getfooddata()
BEGIN
    SELECT * FROM food_item;
END //

CREATE OR REPLACE PROCEDURE sp_vieworder()
BEGIN
    SELECT user_id, user_name, user_mobile, user_address, f_name, f_price FROM order_mst;
END //

CREATE OR REPLACE PROCEDURE sp_userexistance(IN user_email VARCHAR(100), IN user_mobile VARCHAR(20))
BEGIN
    SELECT * FROM user_master
    WHERE user_master.user_email = user_email OR user_master.user_mobile = user_mobile;
END //

CREATE OR REPLACE PROCEDURE sp_insertuser(IN user_name VARCHAR(100), IN user_email VARCHAR(100),
    IN user_mobile VARCHAR(20), IN user_password VARCHAR(100))
BEGIN
    INSERT INTO user_master (user_name, user_email, user_mobile, user_password)
    VALUES (user_name, user_email, user_mobile, user_password);
END //

CREATE OR REPLACE PROCEDURE sp_userlogin(IN user_email VARCHAR(100), IN user_password VARCHAR(100))
BEGIN
    SELECT user_master.user_id, user_master.user_name FROM user_master
    WHERE user_master.user_email = user_email AND user_master.user_password = user_password;
END //

CREATE OR REPLACE PROCEDURE sp_getuser(IN u_id INT)
BEGIN
    SELECT user_id, user_name, user_email, user_mobile, user_address FROM user_master
    WHERE user_id = u_id;
END //

CREATE OR REPLACE PROCEDURE sp_getuserdata(IN u_id INT)
BEGIN
    CALL sp_getuser(u_id);
END //

CREATE OR REPLACE PROCEDURE sp_getfood(IN f_id INT)
BEGIN
    SELECT food_item.f_id, food_item.f_name, food_item.f_image, food_item.f_price FROM food_item
    WHERE food_item.f_id = f_id;
END //

CREATE OR REPLACE PROCEDURE sp_orderfood(IN user_name VARCHAR(100), IN user_email VARCHAR(100),
    IN user_mobile VARCHAR(20), IN user_address VARCHAR(500), IN user_id INT, IN f_id INT,
    IN f_name VARCHAR(100), IN f_image VARCHAR(500), IN f_price VARCHAR(20))
BEGIN
    INSERT INTO order_mst (user_name, user_email, user_mobile, user_address, user_id, f_id, f_name, f_image, f_price)
    VALUES (user_name, user_email, user_mobile, user_address, user_id, f_id, f_name, f_image, f_price);
END //

CREATE OR REPLACE PROCEDURE sp_adduseraddress(IN u_id INT, IN u_address VARCHAR(500))
BEGIN
    UPDATE user_master SET user_address = u_address WHERE user_id = u_id;
END //

CREATE OR REPLACE PROCEDURE sp_updateuserprofile(IN u_id INT, IN u_name VARCHAR(100),
    IN u_email VARCHAR(100), IN u_mobile VARCHAR(20), IN u_address VARCHAR(500))
BEGIN
    UPDATE user_master
    SET user_name = u_name, user_email = u_email, user_mobile = u_mobile, user_address = u_address
    WHERE user_id = u_id;
END //

CREATE OR REPLACE PROCEDURE sp_changeuserpass(IN u_pass VARCHAR(100), IN u_newpass VARCHAR(100),
    IN u_email VARCHAR(100))
BEGIN
    UPDATE user_master SET user_password = u_newpass
    WHERE user_email = u_email AND user_password = u_pass;
END //

DELIMITER ;
