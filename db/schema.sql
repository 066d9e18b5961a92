-- Schema and starting data for the zombiesurvival database.
-- Safe to load many times: tables are created only when missing and
-- seed rows are added only when absent (existing data is kept).

SET NAMES utf8mb4;

CREATE TABLE IF NOT EXISTS lang (
    locale VARCHAR(16) NOT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS lvl (
    slvl VARCHAR(16) NOT NULL,
    saUSoMod VARCHAR(16) NOT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS kinezis (
    clvl VARCHAR(16) NOT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS festrelic (
    f1av VARCHAR(16) NOT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS localization (
    code VARCHAR(8) NOT NULL PRIMARY KEY,
    data TEXT NOT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS accdata (
    name VARCHAR(64) NOT NULL PRIMARY KEY,
    data TEXT NOT NULL
) DEFAULT CHARSET=utf8mb4;

-- Single-row settings tables: seed only when empty.
INSERT INTO lang (locale) SELECT 'en' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM lang);
INSERT INTO lvl (slvl, saUSoMod) SELECT '0', '1' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM lvl);
INSERT INTO kinezis (clvl) SELECT '1' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM kinezis);
INSERT INTO festrelic (f1av) SELECT '1' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM festrelic);

-- Starting account.
INSERT IGNORE INTO accdata (name, data) VALUES
('cfgs', 'AC-19,Raptor Carbine,Pisces Carbine'),
('gunsquality', '1,2,1'),
('bank', '5000'),
('wood', '20000'),
('stone', '20000'),
('resources', '500'),
('guntime', 'null'),
('gunlog', '0'),
('gun', 'AC-19,1,Mike');

-- UI texts: field 0 is the language code, fields 1..48 are the texts.
INSERT IGNORE INTO localization (code, data) VALUES
('en', 'en/Day/Survive the night and build your base/Skip/Build/Walls/Protect the base from zombies/Sawmill/Produces wood/Lumber yard/Wood/Metal/Mined in the quarry/Barracks/Houses survivors/Armory/Stores guns/Workshop/Upgrades guns/Farm/Grows food/Tower/Shoots at zombies/Hospital/Heals survivors/Radio/Calls new survivors/Generator/Powers the base/Survivors/Change gun/Change/Current gun/New gun/Guns/Cost/Upgrade/Choose gun/Pause/Resume/Main menu/Quit/Progress is saved automatically/New survivor/Game over/Highscore/The zombies broke through/Share/Back to main menu'),
('ru', 'ru/День/Переживи ночь и построй базу/Пропустить/Строительство/Стены/Защищают базу от зомби/Лесопилка/Добывает дерево/Склад леса/Дерево/Металл/Добывается в карьере/Казарма/Жильё для выживших/Оружейная/Хранит оружие/Мастерская/Улучшает оружие/Ферма/Выращивает еду/Башня/Стреляет по зомби/Госпиталь/Лечит выживших/Радио/Зовёт новых выживших/Генератор/Даёт энергию базе/Выжившие/Смена оружия/Сменить/Текущее оружие/Новое оружие/Оружие/Цена/Улучшить/Выбери оружие/Пауза/Продолжить/Главное меню/Выход/Прогресс сохраняется автоматически/Новый выживший/Игра окончена/Рекорд/Зомби прорвались на базу/Поделиться/В главное меню'),
('it', 'it/Day/Survive the night and build your base/Skip/Build/Walls/Protect the base from zombies/Sawmill/Produces wood/Lumber yard/Wood/Metal/Mined in the quarry/Barracks/Houses survivors/Armory/Stores guns/Workshop/Upgrades guns/Farm/Grows food/Tower/Shoots at zombies/Hospital/Heals survivors/Radio/Calls new survivors/Generator/Powers the base/Survivors/Change gun/Change/Current gun/New gun/Guns/Cost/Upgrade/Choose gun/Pause/Resume/Main menu/Quit/Progress is saved automatically/New survivor/Game over/Highscore/The zombies broke through/Share/Back to main menu'),
('fr', 'fr/Day/Survive the night and build your base/Skip/Build/Walls/Protect the base from zombies/Sawmill/Produces wood/Lumber yard/Wood/Metal/Mined in the quarry/Barracks/Houses survivors/Armory/Stores guns/Workshop/Upgrades guns/Farm/Grows food/Tower/Shoots at zombies/Hospital/Heals survivors/Radio/Calls new survivors/Generator/Powers the base/Survivors/Change gun/Change/Current gun/New gun/Guns/Cost/Upgrade/Choose gun/Pause/Resume/Main menu/Quit/Progress is saved automatically/New survivor/Game over/Highscore/The zombies broke through/Share/Back to main menu'),
('es', 'es/Day/Survive the night and build your base/Skip/Build/Walls/Protect the base from zombies/Sawmill/Produces wood/Lumber yard/Wood/Metal/Mined in the quarry/Barracks/Houses survivors/Armory/Stores guns/Workshop/Upgrades guns/Farm/Grows food/Tower/Shoots at zombies/Hospital/Heals survivors/Radio/Calls new survivors/Generator/Powers the base/Survivors/Change gun/Change/Current gun/New gun/Guns/Cost/Upgrade/Choose gun/Pause/Resume/Main menu/Quit/Progress is saved automatically/New survivor/Game over/Highscore/The zombies broke through/Share/Back to main menu'),
('de', 'de/Day/Survive the night and build your base/Skip/Build/Walls/Protect the base from zombies/Sawmill/Produces wood/Lumber yard/Wood/Metal/Mined in the quarry/Barracks/Houses survivors/Armory/Stores guns/Workshop/Upgrades guns/Farm/Grows food/Tower/Shoots at zombies/Hospital/Heals survivors/Radio/Calls new survivors/Generator/Powers the base/Survivors/Change gun/Change/Current gun/New gun/Guns/Cost/Upgrade/Choose gun/Pause/Resume/Main menu/Quit/Progress is saved automatically/New survivor/Game over/Highscore/The zombies broke through/Share/Back to main menu'),
('no', 'no/Day/Survive the night and build your base/Skip/Build/Walls/Protect the base from zombies/Sawmill/Produces wood/Lumber yard/Wood/Metal/Mined in the quarry/Barracks/Houses survivors/Armory/Stores guns/Workshop/Upgrades guns/Farm/Grows food/Tower/Shoots at zombies/Hospital/Heals survivors/Radio/Calls new survivors/Generator/Powers the base/Survivors/Change gun/Change/Current gun/New gun/Guns/Cost/Upgrade/Choose gun/Pause/Resume/Main menu/Quit/Progress is saved automatically/New survivor/Game over/Highscore/The zombies broke through/Share/Back to main menu'),
('sv', 'sv/Day/Survive the night and build your base/Skip/Build/Walls/Protect the base from zombies/Sawmill/Produces wood/Lumber yard/Wood/Metal/Mined in the quarry/Barracks/Houses survivors/Armory/Stores guns/Workshop/Upgrades guns/Farm/Grows food/Tower/Shoots at zombies/Hospital/Heals survivors/Radio/Calls new survivors/Generator/Powers the base/Survivors/Change gun/Change/Current gun/New gun/Guns/Cost/Upgrade/Choose gun/Pause/Resume/Main menu/Quit/Progress is saved automatically/New survivor/Game over/Highscore/The zombies broke through/Share/Back to main menu'),
('pt', 'pt/Day/Survive the night and build your base/Skip/Build/Walls/Protect the base from zombies/Sawmill/Produces wood/Lumber yard/Wood/Metal/Mined in the quarry/Barracks/Houses survivors/Armory/Stores guns/Workshop/Upgrades guns/Farm/Grows food/Tower/Shoots at zombies/Hospital/Heals survivors/Radio/Calls new survivors/Generator/Powers the base/Survivors/Change gun/Change/Current gun/New gun/Guns/Cost/Upgrade/Choose gun/Pause/Resume/Main menu/Quit/Progress is saved automatically/New survivor/Game over/Highscore/The zombies broke through/Share/Back to main menu'),
('bn', 'bn/Day/Survive the night and build your base/Skip/Build/Walls/Protect the base from zombies/Sawmill/Produces wood/Lumber yard/Wood/Metal/Mined in the quarry/Barracks/Houses survivors/Armory/Stores guns/Workshop/Upgrades guns/Farm/Grows food/Tower/Shoots at zombies/Hospital/Heals survivors/Radio/Calls new survivors/Generator/Powers the base/Survivors/Change gun/Change/Current gun/New gun/Guns/Cost/Upgrade/Choose gun/Pause/Resume/Main menu/Quit/Progress is saved automatically/New survivor/Game over/Highscore/The zombies broke through/Share/Back to main menu'),
('nl', 'nl/Day/Survive the night and build your base/Skip/Build/Walls/Protect the base from zombies/Sawmill/Produces wood/Lumber yard/Wood/Metal/Mined in the quarry/Barracks/Houses survivors/Armory/Stores guns/Workshop/Upgrades guns/Farm/Grows food/Tower/Shoots at zombies/Hospital/Heals survivors/Radio/Calls new survivors/Generator/Powers the base/Survivors/Change gun/Change/Current gun/New gun/Guns/Cost/Upgrade/Choose gun/Pause/Resume/Main menu/Quit/Progress is saved automatically/New survivor/Game over/Highscore/The zombies broke through/Share/Back to main menu'),
('pl', 'pl/Day/Survive the night and build your base/Skip/Build/Walls/Protect the base from zombies/Sawmill/Produces wood/Lumber yard/Wood/Metal/Mined in the quarry/Barracks/Houses survivors/Armory/Stores guns/Workshop/Upgrades guns/Farm/Grows food/Tower/Shoots at zombies/Hospital/Heals survivors/Radio/Calls new survivors/Generator/Powers the base/Survivors/Change gun/Change/Current gun/New gun/Guns/Cost/Upgrade/Choose gun/Pause/Resume/Main menu/Quit/Progress is saved automatically/New survivor/Game over/Highscore/The zombies broke through/Share/Back to main menu'),
('ro', 'ro/Day/Survive the night and build your base/Skip/Build/Walls/Protect the base from zombies/Sawmill/Produces wood/Lumber yard/Wood/Metal/Mined in the quarry/Barracks/Houses survivors/Armory/Stores guns/Workshop/Upgrades guns/Farm/Grows food/Tower/Shoots at zombies/Hospital/Heals survivors/Radio/Calls new survivors/Generator/Powers the base/Survivors/Change gun/Change/Current gun/New gun/Guns/Cost/Upgrade/Choose gun/Pause/Resume/Main menu/Quit/Progress is saved automatically/New survivor/Game over/Highscore/The zombies broke through/Share/Back to main menu'),
('fi', 'fi/Day/Survive the night and build your base/Skip/Build/Walls/Protect the base from zombies/Sawmill/Produces wood/Lumber yard/Wood/Metal/Mined in the quarry/Barracks/Houses survivors/Armory/Stores guns/Workshop/Upgrades guns/Farm/Grows food/Tower/Shoots at zombies/Hospital/Heals survivors/Radio/Calls new survivors/Generator/Powers the base/Survivors/Change gun/Change/Current gun/New gun/Guns/Cost/Upgrade/Choose gun/Pause/Resume/Main menu/Quit/Progress is saved automatically/New survivor/Game over/Highscore/The zombies broke through/Share/Back to main menu'),
('hu', 'hu/Day/Survive the night and build your base/Skip/Build/Walls/Protect the base from zombies/Sawmill/Produces wood/Lumber yard/Wood/Metal/Mined in the quarry/Barracks/Houses survivors/Armory/Stores guns/Workshop/Upgrades guns/Farm/Grows food/Tower/Shoots at zombies/Hospital/Heals survivors/Radio/Calls new survivors/Generator/Powers the base/Survivors/Change gun/Change/Current gun/New gun/Guns/Cost/Upgrade/Choose gun/Pause/Resume/Main menu/Quit/Progress is saved automatically/New survivor/Game over/Highscore/The zombies broke through/Share/Back to main menu'),
('el', 'el/Day/Survive the night and build your base/Skip/Build/Walls/Protect the base from zombies/Sawmill/Produces wood/Lumber yard/Wood/Metal/Mined in the quarry/Barracks/Houses survivors/Armory/Stores guns/Workshop/Upgrades guns/Farm/Grows food/Tower/Shoots at zombies/Hospital/Heals survivors/Radio/Calls new survivors/Generator/Powers the base/Survivors/Change gun/Change/Current gun/New gun/Guns/Cost/Upgrade/Choose gun/Pause/Resume/Main menu/Quit/Progress is saved automatically/New survivor/Game over/Highscore/The zombies broke through/Share/Back to main menu'),
('tr', 'tr/Day/Survive the night and build your base/Skip/Build/Walls/Protect the base from zombies/Sawmill/Produces wood/Lumber yard/Wood/Metal/Mined in the quarry/Barracks/Houses survivors/Armory/Stores guns/Workshop/Upgrades guns/Farm/Grows food/Tower/Shoots at zombies/Hospital/Heals survivors/Radio/Calls new survivors/Generator/Powers the base/Survivors/Change gun/Change/Current gun/New gun/Guns/Cost/Upgrade/Choose gun/Pause/Resume/Main menu/Quit/Progress is saved automatically/New survivor/Game over/Highscore/The zombies broke through/Share/Back to main menu'),
('cs', 'cs/Day/Survive the night and build your base/Skip/Build/Walls/Protect the base from zombies/Sawmill/Produces wood/Lumber yard/Wood/Metal/Mined in the quarry/Barracks/Houses survivors/Armory/Stores guns/Workshop/Upgrades guns/Farm/Grows food/Tower/Shoots at zombies/Hospital/Heals survivors/Radio/Calls new survivors/Generator/Powers the base/Survivors/Change gun/Change/Current gun/New gun/Guns/Cost/Upgrade/Choose gun/Pause/Resume/Main menu/Quit/Progress is saved automatically/New survivor/Game over/Highscore/The zombies broke through/Share/Back to main menu');
