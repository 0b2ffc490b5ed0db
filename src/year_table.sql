CREATE TABLE year_table (adate TEXT, achasi TEXT, asubj TEXT, ailsu TEXT)
