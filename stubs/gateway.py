#!/usr/bin/env python3
"""Stand-in for the mobile-payment gateway (WeChat Pay / Alipay orders) that fnc/WeChat.cs,
fnc/WeChatRefundHelper.cs and WeChatPaymentForm.cs call, written from those callers. It is not
the real service: it serves only the calls the till makes, on 127.0.0.1, checks each request's
access key and signature, and keeps the orders and refunds in memory while it runs.

Like a real billing service it never pays an order by itself: the customer's side is played by
two plain endpoints, POST /sim/pay/<out_trade_no> (the customer pays, or enters the password)
and POST /sim/cancel/<out_trade_no> (the customer backs out). A shown QR code holds the pay URL.

    python3 stubs/gateway.py PORT
"""
import hashlib
import itertools
import json
import re
import sys
import threading
from decimal import Decimal, InvalidOperation
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

# The till of src/Database/seed.sql uses this account (possettings.wechat*).
ACCOUNTS = {
    "AK-TILL1": {"sign_key": "SK-TILL1", "verify_user": "supervisor", "verify_pwd": "verify1", "refund_pwd": "refund1"},
}
# A scanned-code payment above this amount waits for the customer's password (errno 3005).
PASSWORD_FREE_LIMIT = Decimal("1000")
# Payment codes are 18 digits; WeChat's start with 10-15, Alipay's with 25-30.
AUTH_CODE = {"weixin": re.compile(r"^1[0-5]\d{16}$"), "alipay": re.compile(r"^(2[5-9]|30)\d{16}$")}

orders = {}
lock = threading.Lock()
refund_numbers = itertools.count(1)


def make_sign(fields, key):
    text = "&".join(k + "=" + v for k, v in sorted(fields.items()) if k != "sign" and v != "").strip("&")
    return hashlib.md5((text + "&key=" + key).encode("utf-8")).hexdigest().upper()


def amount(text):
    try:
        value = Decimal(text)
    except (InvalidOperation, TypeError):
        return None
    return value if value > 0 else None


def reply(errno, message="", results=None):
    return {"errno": errno, "message": message, "results": results if results is not None else {}}


def order_status(order):
    if order["state"] in ("closed", "reversed"):
        return reply(1, "Order is closed")
    if order["state"] != "paid":
        return reply(3015, "Payment in progress")
    results = {"ispay": "1", "state": "1", "out_trade_no": order["out_trade_no"], "total_fee": str(order["tprice"])}
    if order["refunds"]:
        last = order["refunds"][-1]
        results["refund_info"] = {"out_refund_no": last["out_refund_no"], "refund_fee": str(last["fee"]), "status": last["status"]}
    return reply(0, "", results)


def new_order(body, kind):
    if body.get("pay_way") not in AUTH_CODE:
        return None, reply(2001, "Unknown pay_way")
    price = amount(body.get("tprice"))
    if price is None:
        return None, reply(2001, "Invalid tprice")
    number = body.get("out_trade_no", "")
    if number == "" or number in orders:
        return None, reply(3001, "Duplicate out_trade_no")
    order = {"out_trade_no": number, "access_key": body["access_key"], "pay_way": body["pay_way"], "kind": kind,
             "tname": body.get("tname", ""), "tprice": price, "state": "created", "refunds": []}
    return order, None


def scan_pay(body, port):
    order, error = new_order(body, "qr")
    if error:
        return error
    orders[order["out_trade_no"]] = order
    return reply(0, "", {"qrcode": "http://127.0.0.1:%d/sim/pay/%s" % (port, order["out_trade_no"]), "out_trade_no": order["out_trade_no"]})


def quick_pay(body, port):
    order, error = new_order(body, "code")
    if error:
        return error
    if not AUTH_CODE[body["pay_way"]].match(body.get("auth_code", "")):
        return reply(3003, "Invalid auth_code")
    orders[order["out_trade_no"]] = order
    if order["tprice"] > PASSWORD_FREE_LIMIT:
        order["state"] = "awaiting_password"
        return reply(3005, "Waiting for the customer's password")
    order["state"] = "paid"
    return order_status(order)


def find(body):
    order = orders.get(body.get("out_trade_no", ""))
    return order if order and order["access_key"] == body["access_key"] else None


def query(body, port):
    order = find(body)
    return order_status(order) if order else reply(3002, "Order does not exist")


def reverse(body, port):
    order = find(body)
    if not order:
        return reply(3002, "Order does not exist")
    if order["state"] in ("created", "awaiting_password"):
        order["state"] = "closed"
    elif order["state"] == "paid" and not order["refunds"]:
        order["state"] = "reversed"
    else:
        return reply(3004, "Order cannot be cancelled")
    return reply(0)


def refunded(order):
    return sum((r["fee"] for r in order["refunds"] if r["status"] == "verified"), Decimal(0))


def apply_refund(body, port):
    order = find(body)
    if not order:
        return reply(3002, "Order does not exist")
    if order["state"] != "paid":
        return reply(5001, "Order is not paid")
    if refunded(order) >= order["tprice"]:
        return reply(5003, "Order is already refunded")
    if any(r["status"] == "applied" for r in order["refunds"]):
        return reply(5007, "A refund is already applied")
    fee = amount(body.get("refund_fee"))
    if fee is None or fee > order["tprice"] - refunded(order):
        return reply(5002, "Invalid refund_fee")
    refund = {"out_refund_no": "RF%06d" % next(refund_numbers), "fee": fee, "status": "applied"}
    order["refunds"].append(refund)
    return reply(0, "", {"status": "1", "out_refund_no": refund["out_refund_no"]})


def verify_refund(body, port):
    account = ACCOUNTS[body["access_key"]]
    if body.get("operate") != "verify" or (body.get("verify_user_name"), body.get("verify_user_pwd"), body.get("refund_pwd")) != \
            (account["verify_user"], account["verify_pwd"], account["refund_pwd"]):
        return reply(5005, "Verification failed")
    order = find(body)
    refund = next((r for r in order["refunds"] if r["out_refund_no"] == body.get("out_refund_no")), None) if order else None
    if not refund:
        return reply(5004, "Refund does not exist")
    if refund["status"] != "applied":
        return reply(5006, "Refund is already verified")
    refund["status"] = "verified"
    return reply(0)


CALLS = {
    "/phl/api/v3.0/Cashier.Payment.ScanPay": scan_pay,
    "/phl/api/v3.0/Cashier.Payment.QuickPay": quick_pay,
    "/phl/api/v3.0/Cashier.Payment.OrderDetail": query,
    "/phl/api/v3.0/Cashier.Payment.QueryOrder": query,
    "/phl/api/v3.0/Cashier.Payment.ReverseOrder": reverse,
    "/phl/api/v3.0/Cashier.Payment.ApplyRefund": apply_refund,
    "/phl/api/v3.0/Cashier.Payment.VerifyRefund": verify_refund,
}


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def send(self, status, data):
        payload = json.dumps(data).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(payload)))
        self.end_headers()
        self.wfile.write(payload)

    def do_POST(self):
        raw = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        customer = re.match(r"^/sim/(pay|cancel)/([^/?]+)$", self.path)
        with lock:
            if customer:
                order = orders.get(customer.group(2))
                if not order or order["state"] not in ("created", "awaiting_password"):
                    return self.send(409, {"error": "order is not open"})
                order["state"] = "paid" if customer.group(1) == "pay" else "closed"
                return self.send(200, {"out_trade_no": order["out_trade_no"], "state": order["state"]})
            call = CALLS.get(self.path)
            if not call:
                return self.send(404, {"error": "unknown path"})
            try:
                body = json.loads(raw.decode("utf-8"))
                assert isinstance(body, dict) and all(isinstance(v, str) for v in body.values())
            except (ValueError, AssertionError):
                return self.send(200, reply(2001, "Body is not a JSON object of strings"))
            account = ACCOUNTS.get(body.get("access_key"))
            if not account:
                return self.send(200, reply(1001, "Unknown access_key"))
            if body.get("sign") != make_sign(body, account["sign_key"]):
                return self.send(200, reply(1002, "Invalid sign"))
            self.send(200, call(body, self.server.server_port))

    def log_message(self, format, *args):
        sys.stderr.write("[gateway] " + format % args + "\n")


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
