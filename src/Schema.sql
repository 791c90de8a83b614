-- Server database schema: the tables and columns that the library reads.
-- `tags` and `tags_channel` are created by ChannelTagManagement itself.
-- `bts` is the plain server's database (Common.MySqlHelper.DataBase),
-- `bts9` the 9-series server's database (Common.MySqlHelper9.DataBase).

CREATE DATABASE IF NOT EXISTS `bts` CHARACTER SET utf8mb4;
USE `bts`;

-- One row a test. Before v10 the step file name is kept in test_note and the barcode in barcode_current.
CREATE TABLE IF NOT EXISTS `test` (
    `dev_uid` int(10) UNSIGNED NOT NULL,
    `unit_id` int(11) NOT NULL,
    `chl_id` int(11) NOT NULL,
    `test_id` int(10) UNSIGNED NOT NULL,
    `start_time` datetime DEFAULT NULL,
    `end_time` datetime DEFAULT NULL,
    `ndc_path` varchar(512) DEFAULT NULL,
    `battery_code` varchar(255) DEFAULT NULL,
    `step_name` varchar(255) DEFAULT NULL,
    `remark` varchar(1024) DEFAULT NULL,
    `custom_file_name` varchar(255) DEFAULT NULL,
    `battery_mass` varchar(64) DEFAULT NULL,
    `rate_type` int(11) NOT NULL DEFAULT 0,
    `step_table_suffix` varchar(64) DEFAULT NULL,
    PRIMARY KEY (`dev_uid`, `unit_id`, `chl_id`, `test_id`)
) ENGINE = InnoDB;

CREATE TABLE IF NOT EXISTS `test_note` (
    `dev_uid` int(10) UNSIGNED NOT NULL,
    `unit_id` int(11) NOT NULL,
    `chl_id` int(11) NOT NULL,
    `test_id` int(10) UNSIGNED NOT NULL,
    `pair_id` int(11) NOT NULL,
    `step_name` varchar(255) DEFAULT NULL,
    PRIMARY KEY (`dev_uid`, `unit_id`, `chl_id`, `test_id`, `pair_id`)
) ENGINE = InnoDB;

CREATE TABLE IF NOT EXISTS `barcode_current` (
    `dev_uid` int(10) UNSIGNED NOT NULL,
    `unit_id` int(11) NOT NULL,
    `chl_id` int(11) NOT NULL,
    `test_id` int(10) UNSIGNED NOT NULL,
    `battery_code` varchar(255) DEFAULT NULL,
    PRIMARY KEY (`dev_uid`, `unit_id`, `chl_id`, `test_id`)
) ENGINE = InnoDB;

-- Step records with the open-circuit voltage: cap_step (oldest devices), cap_step83, cap_step85 (PLUS).
-- From v10 on each test names its own table by test.step_table_suffix (cap_step83<suffix>, ...).
CREATE TABLE IF NOT EXISTS `cap_step` (
    `dev_uid` int(10) UNSIGNED NOT NULL,
    `unit_id` int(11) NOT NULL,
    `chl_id` int(11) NOT NULL DEFAULT 0,
    `test_id` int(10) UNSIGNED NOT NULL DEFAULT 0,
    `seq_id` int(11) NOT NULL,
    `test_vol` double NOT NULL DEFAULT 0,
    PRIMARY KEY (`dev_uid`, `unit_id`, `chl_id`, `test_id`, `seq_id`)
) ENGINE = InnoDB;
CREATE TABLE IF NOT EXISTS `cap_step83` LIKE `cap_step`;
CREATE TABLE IF NOT EXISTS `cap_step85` LIKE `cap_step`;

CREATE DATABASE IF NOT EXISTS `bts9` CHARACTER SET utf8mb4;
USE `bts9`;

CREATE TABLE IF NOT EXISTS `test` (
    `nuid` bigint(20) UNSIGNED NOT NULL,
    `chl_id` int(11) NOT NULL,
    `test_id` int(10) UNSIGNED NOT NULL,
    `start_time` datetime DEFAULT NULL,
    `end_time` datetime DEFAULT NULL,
    `barcode` varchar(255) DEFAULT NULL,
    `step_name` varchar(255) DEFAULT NULL,
    PRIMARY KEY (`nuid`, `chl_id`, `test_id`)
) ENGINE = InnoDB;

-- The variables of a test's step file; var_type 0 marks a variable whose value the channel reports
-- at run time, in var_index order.
CREATE TABLE IF NOT EXISTS `step_var` (
    `nuid` bigint(20) UNSIGNED NOT NULL,
    `chl_id` int(11) NOT NULL,
    `test_id` int(10) UNSIGNED NOT NULL,
    `var_index` int(11) NOT NULL,
    `name` varchar(255) NOT NULL,
    `description` varchar(1024) DEFAULT NULL,
    `var_type` int(11) NOT NULL DEFAULT 0,
    `buildin_type` int(11) NOT NULL DEFAULT 0,
    `value_type` int(11) NOT NULL DEFAULT 0,
    `unit` int(11) NOT NULL DEFAULT 0,
    `aux_id` int(11) NOT NULL DEFAULT 0,
    `default_value` double NOT NULL DEFAULT 0,
    PRIMARY KEY (`nuid`, `chl_id`, `test_id`, `var_index`)
) ENGINE = InnoDB;
