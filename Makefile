run:
	python3 stubs/sqlserver.py db/Employee.sql & fastcgi-mono-server4 /applications=/:src /socket=tcp:9000 & nginx -p $(CURDIR)/ -c nginx.conf -g 'daemon off;'

test:
	setsid $(MAKE) run & pid=$$!; \
	xml=$$(curl -sf --retry 8 --retry-connrefused -d '' localhost:8080/RentaTra.asmx/GetAllEmployeesDetails | tr -d ' \r\n'); \
	kill -- -$$pid; \
	[ "$$xml" = '<?xmlversion="1.0"encoding="utf-8"?><NewDataSet><Table><Id>1</Id><Name>Ann</Name></Table><Table><Id>2</Id></Table></NewDataSet>' ]
