#!/bin/bash
# 构建并启动 Web 服务：nginx（127.0.0.1:$PORT）→ fastcgi-mono-server4（127.0.0.1:$FCGI_PORT）。
# 替身：.run/registry 是 Mono 的注册表存储，其中 HKLM\SOFTWARE\Ufsoft\WF\V8.700\Install\CurrentInstPath
# 指向 .run/U8（代替 U8 安装程序写的注册表项和安装文件夹）；U8_LOGIN_* 设置 U8 登录组件替身。
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-9000}
export U8_LOGIN_SERVER=${U8_LOGIN_SERVER:-localhost}
export U8_LOGIN_PASSWORD=${U8_LOGIN_PASSWORD:-admin123}
WEB="$PWD/src/Web_Service/WebService---V1/LANRODEX---Web-Services---ForU8"
RUN="$PWD/.run"
dotnet build "$WEB/LANRODEX---Web-Services---ForU8.csproj"
KEY="$RUN/registry/LocalMachine/software/ufsoft/wf/v8.700/install/currentinstpath"
mkdir -p "$KEY" "$RUN/U8"
echo "<values><value name=\"\" type=\"string\">$RUN/U8</value></values>" > "$KEY/values.xml"
export MONO_REGISTRY_PATH="$RUN/registry"
cat > "$RUN/nginx.conf" <<CONF
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events {}
http {
    access_log off;
    client_body_temp_path $RUN/body;
    server {
        listen 127.0.0.1:$PORT;
        root $WEB;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:$FCGI_PORT;
        }
    }
}
CONF
fastcgi-mono-server4 /applications=/:"$WEB" /socket=tcp:127.0.0.1:$FCGI_PORT &
trap 'kill $!' EXIT
nginx -e "$RUN/nginx-error.log" -p "$RUN" -c "$RUN/nginx.conf" -g 'daemon off;'
