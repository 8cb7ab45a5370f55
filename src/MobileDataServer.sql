-- Скрипт обновления БД мобильного сервера данных.
-- Каждый блок начинается строкой "-- version X.Y" и выполняется в одной транзакции,
-- если версия БД ниже X.Y.

-- version 4.15
CREATE TABLE mds_settings (
	name varchar(50) PRIMARY KEY,
	value varchar(200) NOT NULL
);
INSERT INTO mds_settings (name, value) VALUES
	('SystemTitle', 'Сервер данных'),
	('SystemId', '1000'),
	('UsedSAreaIds', '0'),
	('LogMaxSize', '10'),
	('LockPassword', ''),
	('ArchiveDays', '1'),
	('DayStartFrom', '2000-01-01 00:00:00'),
	('StartAtTime', '2000-01-01 03:00:00'),
	('PeriodValue', '1'),
	('PeriodType', '0'),
	('StartAtDay', '0'),
	('OnLinePort', '2011'),
	('SynchronizationEnabled', 'False'),
	('SynchronizationRealizationDisabled', 'False'),
	('SynchronizationNewDataDisabled', 'False'),
	('DsIPAddress', '127.0.0.1'),
	('DsIPPort', '2010'),
	('SelectedSyncProfile', '1');

CREATE TABLE sync_profiles (
	profile_id integer PRIMARY KEY,
	title varchar(100) NOT NULL,
	user_profile boolean NOT NULL
);
CREATE TABLE sync_profile_values (
	profile_id integer NOT NULL REFERENCES sync_profiles,
	key_id integer NOT NULL,
	value integer NOT NULL,
	PRIMARY KEY (profile_id, key_id)
);
INSERT INTO sync_profiles (profile_id, title, user_profile) VALUES
	(1, 'Стандартный', false),
	(2, 'Пользовательский', true);
INSERT INTO sync_profile_values (profile_id, key_id, value) VALUES
	(1, 0, 15), (1, 1, 100), (1, 2, 3),
	(2, 0, 15), (2, 1, 100), (2, 2, 3);

CREATE TABLE clients (
	client_id varchar(20) PRIMARY KEY,
	sarea_id integer NOT NULL,
	name varchar(50) NOT NULL,
	blocked boolean NOT NULL
);

CREATE TABLE connections (
	connection_id serial PRIMARY KEY,
	device_type integer NOT NULL,
	ip_address varchar(15),
	ip_port integer,
	irda_connection varchar(200),
	state integer NOT NULL
);

CREATE TABLE mds_log (
	log_id serial PRIMARY KEY,
	logged_at timestamp NOT NULL,
	message_type integer NOT NULL,
	event_code integer NOT NULL,
	system_id integer NOT NULL,
	message text NOT NULL
);
