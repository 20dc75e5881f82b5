-- The mgmcomanda database: the tables and columns that Form1 reads and writes. Column types fit the
-- getters that the code calls on them (GetInt32 needs INT; the rest are read with GetString).
CREATE DATABASE IF NOT EXISTS mgmcomanda;
USE mgmcomanda;

-- Self-service devices (phones); status L liberado or B bloqueado.
CREATE TABLE IF NOT EXISTS tempmobile (
  id INT AUTO_INCREMENT PRIMARY KEY,
  nome VARCHAR(100) NOT NULL DEFAULT '',
  comanda VARCHAR(20) NOT NULL DEFAULT '',
  mobile VARCHAR(50) NOT NULL,
  status CHAR(1) NOT NULL DEFAULT 'B',
  liberado CHAR(1) NOT NULL DEFAULT '0',
  data DATE NOT NULL DEFAULT (CURRENT_DATE)
);

-- What phones and the cashier send; a new row is pending (status '0').
CREATE TABLE IF NOT EXISTS notificacoes (
  id INT AUTO_INCREMENT PRIMARY KEY,
  tipomensagem INT NOT NULL DEFAULT 0,
  notificacao VARCHAR(1000) NOT NULL DEFAULT '',
  referencia VARCHAR(50) NULL,
  iditem INT NULL,
  comanda VARCHAR(20) NULL,
  vendedor VARCHAR(20) NOT NULL DEFAULT '0',
  status CHAR(1) NOT NULL DEFAULT '0',
  inserido CHAR(1) NOT NULL DEFAULT '0',
  datacadastro DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE IF NOT EXISTS vendedores (
  codigo INT AUTO_INCREMENT PRIMARY KEY,
  nome VARCHAR(100) NOT NULL,
  tipo VARCHAR(20) NOT NULL DEFAULT 'GARCON'
);

CREATE TABLE IF NOT EXISTS config (
  variavel VARCHAR(50) PRIMARY KEY,
  valor VARCHAR(50) NOT NULL DEFAULT '0'
);

CREATE TABLE IF NOT EXISTS Logs (
  log VARCHAR(1000) NOT NULL,
  DataHora DATETIME NOT NULL,
  Usuario VARCHAR(50) NOT NULL,
  Tipo VARCHAR(20) NOT NULL
);

CREATE TABLE IF NOT EXISTS produtos (
  Codigo INT PRIMARY KEY,
  Descricao VARCHAR(100) NOT NULL
);

-- Tabs (comandas) and their lines.
CREATE TABLE IF NOT EXISTS comanda (
  idPedido INT NOT NULL,
  Comanda VARCHAR(20) NOT NULL,
  Garcon VARCHAR(50) NOT NULL,
  Inicio DATETIME NOT NULL,
  Mesa VARCHAR(20) NOT NULL,
  Couvert DECIMAL(10,2) NOT NULL DEFAULT 0,
  Servico DECIMAL(10,2) NOT NULL DEFAULT 0,
  Ocupantes INT NOT NULL DEFAULT 1,
  Status INT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS itemcomanda (
  idLanc INT AUTO_INCREMENT PRIMARY KEY,
  Comanda VARCHAR(20) NOT NULL,
  idProduto INT NOT NULL,
  qtde DECIMAL(10,3) NOT NULL DEFAULT 1,
  Valor DECIMAL(10,2) NOT NULL DEFAULT 0,
  OBS VARCHAR(200) NOT NULL DEFAULT '',
  idMeia INT NOT NULL DEFAULT 0,
  Unidade VARCHAR(10) NOT NULL DEFAULT 'UN',
  Lancado VARCHAR(50) NOT NULL DEFAULT '',
  DataHora DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Status VARCHAR(20) NOT NULL DEFAULT '',
  Descricao2 VARCHAR(100) NOT NULL DEFAULT '',
  TempoPreparo INT NOT NULL DEFAULT 0,
  etiqueta INT NOT NULL DEFAULT 0
);

-- Lines ordered from a device; Status 'L' once released for posting.
CREATE TABLE IF NOT EXISTS tempitemcomanda (
  Comanda VARCHAR(20) NOT NULL,
  idAparelho VARCHAR(50) NOT NULL,
  idProduto INT NOT NULL,
  qtde DECIMAL(10,3) NOT NULL DEFAULT 1,
  Valor DECIMAL(10,2) NOT NULL DEFAULT 0,
  OBS VARCHAR(200) NOT NULL DEFAULT '',
  idMeia INT NOT NULL DEFAULT 0,
  Unidade VARCHAR(10) NOT NULL DEFAULT 'UN',
  DataHora DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  etiqueta INT NOT NULL DEFAULT 0,
  TempoPreparo INT NOT NULL DEFAULT 0,
  Status CHAR(1) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS Cancelamentos (
  idProduto INT NOT NULL,
  descricao VARCHAR(100) NOT NULL,
  referencia VARCHAR(20) NOT NULL,
  qtde DECIMAL(10,3) NOT NULL,
  valor DECIMAL(10,2) NOT NULL,
  motivo VARCHAR(1000) NOT NULL,
  usuario VARCHAR(50) NOT NULL,
  tipo VARCHAR(20) NOT NULL,
  idcaixa INT NOT NULL
);

-- One row: the number of the last tab created.
CREATE TABLE IF NOT EXISTS sequencias (
  SeqComanda INT NOT NULL DEFAULT 0
);
INSERT INTO sequencias (SeqComanda) SELECT 0 FROM DUAL WHERE NOT EXISTS (SELECT * FROM sequencias);
