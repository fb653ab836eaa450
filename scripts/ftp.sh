# Sourced by test.sh and start.sh after scripts/db.sh: starts Debian's vsftpd on
# 127.0.0.1:$FTP_PORT (21, the standard port, which an FTP address without a port reaches: the
# GALVOVEL and Lanvetor tabs accept no port) for the mall files, anonymous uploads into
# /tmp/retailpos-ftp-$FTP_PORT/ (its upload/ folder), stops it when the script exits, and points
# terminal 1's FTP address at it.
FTP_PORT=${FTP_PORT:-21}
FTP_DIR=/tmp/retailpos-ftp-$FTP_PORT
mkdir -p $FTP_DIR/root/upload $FTP_DIR/empty
chmod 555 $FTP_DIR/root; chmod 777 $FTP_DIR/root/upload
cat > $FTP_DIR/vsftpd.conf <<CONF
listen=YES
listen_address=127.0.0.1
listen_port=$FTP_PORT
background=NO
run_as_launching_user=YES
anonymous_enable=YES
no_anon_password=YES
local_enable=NO
write_enable=YES
anon_upload_enable=YES
anon_other_write_enable=YES
anon_umask=022
anon_root=$FTP_DIR/root
secure_chroot_dir=$FTP_DIR/empty
seccomp_sandbox=NO
port_enable=YES
pasv_enable=YES
xferlog_enable=NO
CONF
/usr/sbin/vsftpd $FTP_DIR/vsftpd.conf 2>>/tmp/retailpos-ftp-$FTP_PORT.log &
trap "kill $! 2>/dev/null; $(trap -p EXIT | sed "s/^trap -- '\(.*\)' EXIT$/\1/")" EXIT
for i in $(seq 50); do (echo >/dev/tcp/127.0.0.1/$FTP_PORT) 2>/dev/null && break; sleep 0.1; done
mariadb -h 127.0.0.1 -P "$(sed -n 's/^port=\([0-9]*\).*/\1/p' src/settings.txt)" -u pos -ppos retailpos \
  -e "UPDATE possettings SET accred_ftpaddress = '127.0.0.1$([ $FTP_PORT = 21 ] || echo :$FTP_PORT)/upload', accred_ftpusername = 'anonymous'"
