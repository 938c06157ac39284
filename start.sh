#!/usr/bin/env bash
# Starts the employee portal on this machine: builds, makes the SQLite databases (security and HR) from the
# shipped schemas and seed data when they are absent, starts the SMS gateway stand-in, an FTP server and an SMTP
# server, and serves the site with mono-fastcgi-server4 behind nginx, all on 127.0.0.1. Ctrl-C stops them all.
# Settings (environment): HRMS_PORT (8080), HRMS_SITE (the site root), HRMS_RUN (.run: logs, FTP files, mail,
# SMS messages), HRMS_NO_BUILD=1 to skip the build.
set -u
cd "$(dirname "$0")"
root=$(pwd)
site=$(realpath "${HRMS_SITE:-$root/003_EmployeePortal/src/EmployeePortal}")
mkdir -p "${HRMS_RUN:-$root/.run}"
run=$(realpath "${HRMS_RUN:-$root/.run}")
port=${HRMS_PORT:-8080}
fastcgi=9001 sms=18025 ftp=2121 smtp=2525 # the SMS port is also in the site's Web.config (urlString)

if [ "${HRMS_NO_BUILD:-}" != 1 ]; then
  dotnet build HRMS.sln -nologo -v q || exit 1
fi
mkdir -p "$site/App_Data" "$site/HR/LocalFiles" "$site/LocalFiles" "$site/TempFiles/Temp" "$run/nginx" "$run/tmp" \
  "$run/mail" "$run/ftp/EMPIMAGES" "$run/ftp/EMPFILES" "$run/ftp/MESSAGEATTACHMENTS" "$run/ftp/TempFiles/Temp"
cp -n 003_EmployeePortal/seed/files/* "$run/ftp/EMPFILES/" # the seeded employee files (hrms-seed.sql, table File)

if [ ! -f "$site/App_Data/security.db" ]; then
  sqlite3 "$site/App_Data/security.db" < 006_SecurityDataLayer/Model/security-schema.sql || exit 1
  sqlite3 "$site/App_Data/security.db" < 003_EmployeePortal/seed/security-seed.sql || exit 1
fi
if [ ! -f "$site/App_Data/hrms.db" ]; then
  sqlite3 "$site/App_Data/hrms.db" < 002_DataLayer/Model/hrms-schema.sql || exit 1
  { printf ".parameter set @FTP \"'ftp://127.0.0.1:%s'\"\n.parameter set @FTP_USER \"'hrms'\"\n" "$ftp"
    printf ".parameter set @FTP_PASSWORD \"'ftp-secret'\"\n.parameter set @SMTP_PORT \"'%s'\"\n" "$smtp"
    cat 003_EmployeePortal/seed/hrms-seed.sql; } | sqlite3 "$site/App_Data/hrms.db" || exit 1
fi

cat > "$run/nginx/nginx.conf" <<CONF
daemon off;
pid $run/nginx/nginx.pid;
error_log $run/nginx/error.log;
events {}
http {
  access_log $run/nginx/access.log;
  client_body_temp_path $run/nginx/body;
  fastcgi_temp_path $run/nginx/fastcgi;
  proxy_temp_path $run/nginx/proxy;
  uwsgi_temp_path $run/nginx/uwsgi;
  scgi_temp_path $run/nginx/scgi;
  client_max_body_size 10m;
  server {
    listen 127.0.0.1:$port;
    root $site;
    location = / { return 302 /AdminCP/Login.aspx; }
    location / {
      fastcgi_pass 127.0.0.1:$fastcgi;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF

pids=()
stop() { trap - EXIT INT TERM; kill "${pids[@]}" 2>/dev/null; wait 2>/dev/null; exit 0; }
trap stop EXIT INT TERM
/usr/bin/python3 stubs/sms-gateway/sms_gateway.py "$sms" portal sms-secret "$run/sms-messages.jsonl" & pids+=($!)
/usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p "$ftp" -w -d "$run/ftp" -u hrms -P ftp-secret >"$run/ftp.log" 2>&1 & pids+=($!)
(cd "$run/mail" && exec /usr/bin/python3 -m aiosmtpd -n -c aiosmtpd.handlers.Mailbox "$run/mail/inbox" -l "127.0.0.1:$smtp") >"$run/smtp.log" 2>&1 & pids+=($!)
TMPDIR="$run/tmp" fastcgi-mono-server4 "/applications=/:$site" "/socket=tcp:127.0.0.1:$fastcgi" >"$run/fastcgi.log" 2>&1 & pids+=($!)
nginx -c "$run/nginx/nginx.conf" & pids+=($!)

echo "Employee portal: http://127.0.0.1:$port/AdminCP/Login.aspx"
echo "Demo users (user name / password): employee / employee123 (an employee), manager / manager123 (approves the"
echo "employee's requests), hr / hr123456 (HR), guest / guest123 (a user who is not an employee)."
echo "SMS sent: $run/sms-messages.jsonl; mail: $run/mail/inbox; FTP files: $run/ftp. Ctrl-C stops the portal."
wait
