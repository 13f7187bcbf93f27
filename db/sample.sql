-- A small sample of the game's reference data that the pages use, the owning corp and one
-- active configuration (posting password "postpass", admin password "adminpass").

INSERT INTO eveGraphics (graphicID, icon, description, published, obsolete) VALUES
    (1001, 'ships/frigate', 'Frigate hull', 1, 0),
    (1002, 'ships/cruiser', 'Cruiser hull', 1, 0),
    (1003, 'modules/weapon', 'Turret', 1, 0),
    (1004, 'modules/module', 'Module', 1, 0),
    (1005, 'modules/charge', 'Charge', 1, 0);

INSERT INTO invGroups (groupID, categoryID, groupName, published) VALUES
    (25, 6, 'Frigate', 1),
    (26, 6, 'Cruiser', 1),
    (55, 7, 'Projectile Weapon', 1),
    (46, 7, 'Propulsion Module', 1),
    (62, 7, 'Armor Repair Unit', 1),
    (773, 7, 'Rig Armor', 1),
    (83, 8, 'Projectile Ammo', 1),
    (550, 11, 'Asteroid Angel Cartel Frigate', 0);

INSERT INTO invTypes (typeID, groupID, typeName, graphicID, published) VALUES
    (587, 25, 'Rifter', 1001, 1),
    (603, 25, 'Merlin', 1001, 1),
    (620, 26, 'Osprey', 1002, 1),
    (622, 26, 'Stabber', 1002, 1),
    (484, 55, '125mm Gatling AutoCannon I', 1003, 1),
    (439, 46, '1MN Afterburner I', 1004, 1),
    (523, 62, 'Small Armor Repairer I', 1004, 1),
    (3146, 773, 'Small Trimark Armor Pump I', 1004, 1),
    (185, 83, 'EMP S', 1005, 1),
    (16877, 550, 'Gistii Hijacker', 1001, 0);

INSERT INTO dgmEffects (effectID, effectName, published) VALUES
    (12, 'hiPower', 0),
    (13, 'medPower', 0),
    (11, 'loPower', 0),
    (2663, 'rigSlot', 0);

INSERT INTO dgmTypeEffects (typeID, effectID, isDefault) VALUES
    (484, 12, 0),
    (439, 13, 0),
    (523, 11, 0),
    (3146, 2663, 0);

INSERT INTO dgmAttributeTypes (attributeID, attributeName, displayName, published) VALUES
    (633, 'metaLevel', 'Meta Level', 1);

INSERT INTO dgmTypeAttributes (typeID, attributeID, valueInt, valueFloat) VALUES
    (484, 633, 0, NULL),
    (439, 633, NULL, 0.0),
    (523, 633, 0, NULL),
    (3146, 633, 0, NULL),
    (185, 633, 0, NULL);

INSERT INTO eveNames (itemID, itemName, categoryID, groupID, typeID) VALUES
    (1000124, 'Archangels', 1, 2, 2);

INSERT INTO mapSolarSystems (solarSystemID, solarSystemName) VALUES
    (30002053, 'Hek'),
    (30002510, 'Rens'),
    (30000142, 'Jita');

INSERT INTO ekbPlayerCorps (CorpName, AllianceID) VALUES ('Sample Corp', NULL);

INSERT INTO ekbConfig (configActive, PostingPassword, AdminPassword, ApiRetrievalUser, ApiRetrievalKey, OwningCorpID, bannerPath, ApiCharacterNumber)
    VALUES (1, 'postpass', 'adminpass', 12345, 'samplekey', 1, NULL, 67890);
