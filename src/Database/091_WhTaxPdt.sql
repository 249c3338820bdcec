-- Withholding-tax certificate: the product flag C_CHKbAlwPdtWHTax reads
-- (FTPdtStaAlwWHTax = '1': the product may be withheld). Runs after 090_Product.sql, which
-- makes TCNMPdt.
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTPdtStaAlwWHTax' AND object_id = OBJECT_ID('TCNMPdt'))
ALTER TABLE [dbo].[TCNMPdt] ADD [FTPdtStaAlwWHTax] varchar(1) NULL;
