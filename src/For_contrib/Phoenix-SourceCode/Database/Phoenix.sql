-- Phoenix admin database for MariaDB: database, user, tables, stored procedures and seed rows.
DROP DATABASE IF EXISTS Phoenix;
CREATE DATABASE Phoenix;
CREATE USER IF NOT EXISTS 'phoenix'@'localhost' IDENTIFIED BY 'phoenix';
GRANT ALL ON Phoenix.* TO 'phoenix'@'localhost';
USE Phoenix;

CREATE TABLE WebsitePageMaster (
    WebsitePageMasterId INT AUTO_INCREMENT PRIMARY KEY,
    Page VARCHAR(100) NOT NULL
);

CREATE TABLE CategoryMaster (
    ProductId INT AUTO_INCREMENT PRIMARY KEY,
    WebsitePageMasterId INT NOT NULL,
    Category VARCHAR(100) NOT NULL
);

CREATE TABLE BannerMaster (
    BannerId INT AUTO_INCREMENT PRIMARY KEY,
    WebsitePageMasterId INT NOT NULL,
    ProductId INT NOT NULL,
    BannerToolTip VARCHAR(250) NOT NULL,
    BannerImage VARCHAR(250) NOT NULL,
    BackgroundImage VARCHAR(250) NOT NULL,
    IsActive TINYINT(1) NOT NULL
);

DELIMITER //
CREATE PROCEDURE GetWebsitePageMaster()
BEGIN
    SELECT 0 AS WebsitePageMasterId, '-Select-' AS Page
    UNION ALL
    SELECT WebsitePageMasterId, Page FROM WebsitePageMaster
    ORDER BY WebsitePageMasterId;
END //

-- The second result set is there only for a page that has categories.
CREATE PROCEDURE GetCategoryMaster(IN pPageId INT)
BEGIN
    SELECT Category, ProductId FROM CategoryMaster WHERE WebsitePageMasterId = pPageId;
    IF EXISTS (SELECT 1 FROM CategoryMaster WHERE WebsitePageMasterId = pPageId) THEN
        SELECT WebsitePageMasterId, Page FROM WebsitePageMaster WHERE WebsitePageMasterId = pPageId;
    END IF;
END //

CREATE PROCEDURE GetBannerMaster()
BEGIN
    SELECT b.BannerId, b.WebsitePageMasterId, b.ProductId, b.BannerToolTip, b.IsActive, p.Page, c.Category
    FROM BannerMaster b
    LEFT JOIN WebsitePageMaster p ON p.WebsitePageMasterId = b.WebsitePageMasterId
    LEFT JOIN CategoryMaster c ON c.ProductId = b.ProductId
    ORDER BY b.BannerId;
END //

CREATE PROCEDURE GetBannerMasterByBannerId(IN pBannerId INT)
BEGIN
    SELECT BannerId, WebsitePageMasterId, ProductId, BannerToolTip, BannerImage, BackgroundImage, IsActive
    FROM BannerMaster WHERE BannerId = pBannerId;
END //

CREATE PROCEDURE InsertBannerMaster(IN pPageId INT, IN pProductId INT, IN pToolTip VARCHAR(250),
    IN pBannerImage VARCHAR(250), IN pBackgroundImage VARCHAR(250), IN pIsActive TINYINT(1))
BEGIN
    INSERT INTO BannerMaster (WebsitePageMasterId, ProductId, BannerToolTip, BannerImage, BackgroundImage, IsActive)
    VALUES (pPageId, pProductId, pToolTip, pBannerImage, pBackgroundImage, pIsActive);
END //

CREATE PROCEDURE UpdateBannerMaster(IN pBannerId INT, IN pPageId INT, IN pProductId INT, IN pToolTip VARCHAR(250),
    IN pBannerImage VARCHAR(250), IN pBackgroundImage VARCHAR(250), IN pIsActive TINYINT(1))
BEGIN
    UPDATE BannerMaster SET WebsitePageMasterId = pPageId, ProductId = pProductId, BannerToolTip = pToolTip,
        BannerImage = pBannerImage, BackgroundImage = pBackgroundImage, IsActive = pIsActive
    WHERE BannerId = pBannerId;
END //
DELIMITER ;

INSERT INTO WebsitePageMaster (Page) VALUES ('Home'), ('Products'), ('About Us');
INSERT INTO CategoryMaster (WebsitePageMasterId, Category) VALUES (2, 'Phones'), (2, 'Laptops'), (2, 'Cameras');
