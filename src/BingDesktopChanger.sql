/* Base de datos de las imágenes: cada día con sus imágenes y los títulos de éstas. */
CREATE DATABASE 'BingDesktopChanger.fdb' DEFAULT CHARACTER SET UTF8;

CREATE TABLE DAY_IMAGES (
    IMAGE_DAY DATE NOT NULL,
    IMAGE_NAME VARCHAR(200) NOT NULL,
    IMAGE_TITLE VARCHAR(500),
    PRIMARY KEY (IMAGE_DAY, IMAGE_NAME)
);
