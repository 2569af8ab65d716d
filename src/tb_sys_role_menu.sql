create table tb_sys_role_menu (
	JSD_ID numeric not null,
	MNU_ID numeric not null,
	JSE_ID numeric,
	JSD_ISADD numeric,
	JSD_ISEDIT numeric,
	JSD_ISDEL numeric,
	JSD_ISPRINT numeric,
	JSD_ISOUTPUT numeric,
	primary key (JSD_ID, MNU_ID)
);
