// Stand-in for the payment provider's REST API (token, device affiliation, banks, mobile
// payment, payment verification, daily report), with only the routes and fields that
// Services.cs calls and reads. It keeps affiliations and payments in memory and answers from
// them. Start: dotnet ProveedorApi.dll --urls http://127.0.0.1:5180 [--Usuario U --Clave C
// --VigenciaDias N]; the user and password default to App.config's.
using System.Globalization;
using System.Text.RegularExpressions;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();
string usuario = app.Configuration["Usuario"] ?? "tienda";
string clave = app.Configuration["Clave"] ?? "clave123";
int vigenciaDias = int.Parse(app.Configuration["VigenciaDias"] ?? "365");

var tokens = new HashSet<string>();
var afiliaciones = new Dictionary<string, Afiliacion>();
var pagos = new List<PagoHecho>();
var bancos = new Dictionary<string, string>
{
    ["0102"] = "Banco de Venezuela", ["0104"] = "Venezolano de Crédito", ["0105"] = "Mercantil",
    ["0108"] = "Provincial", ["0114"] = "Bancaribe", ["0115"] = "Banco Exterior",
    ["0134"] = "Banesco", ["0172"] = "Bancamiga", ["0191"] = "Banco Nacional de Crédito"
};
var estado = new object();

IResult Validacion(int status, string nombre, string mensaje) =>
    Results.Json(new { message = mensaje, validation = new[] { new { name = nombre, message = mensaje } } }, statusCode: status);

bool Afiliado(string dispositivo, string comercio) =>
    dispositivo != null && afiliaciones.TryGetValue(dispositivo, out var a) && a.commercialIdentifier == comercio;

IResult Datos(Afiliacion a, string operacion) => Results.Json(new
{
    validation = new object[0],
    data = new
    {
        a.commercialIdentifier, a.accountingCode, a.deviceIdentifier, a.deviceName, a.deviceType,
        a.activationCode, a.activationCodeExpiration,
        affiliationStatus = a.activationCodeExpiration > DateTime.Now
            ? new { id = "1", name = "ACTIVE", description = "ACTIVE" }
            : new { id = "2", name = "EXPIRED", description = "EXPIRED" }
    },
    operationId = Guid.NewGuid().ToString(), operationName = operacion
});

app.MapPost("/connect/token", async (HttpRequest request) =>
{
    var form = await request.ReadFormAsync();
    if (form["userName"] != usuario || form["password"] != clave)
    {
        return Results.Json(new { error = "invalid_grant" }, statusCode: 400);
    }
    string token = Guid.NewGuid().ToString("N");
    lock (estado) tokens.Add(token);
    return Results.Json(new { access_token = token, expires_in = 3600, token_type = "Bearer", scope = (string)form["scope"] });
});

var api = app.MapGroup("").AddEndpointFilter(async (context, next) =>
{
    string autorizacion = context.HttpContext.Request.Headers.Authorization;
    bool valido;
    lock (estado) valido = autorizacion != null && autorizacion.StartsWith("Bearer ") && tokens.Contains(autorizacion.Substring(7));
    return valido ? await next(context) : Results.Json(new { message = "Token no válido." }, statusCode: 401);
});

api.MapPost("/DeviceAffiliation/Affiliation", (Afiliacion a) =>
{
    var faltan = new[] { ("commercialIdentifier", a.commercialIdentifier), ("accountingCode", a.accountingCode), ("deviceIdentifier", a.deviceIdentifier) }
        .Where(c => string.IsNullOrWhiteSpace(c.Item2))
        .Select(c => new { name = c.Item1, message = "El campo " + c.Item1 + " es requerido." }).ToArray();
    if (faltan.Length > 0)
    {
        return Results.Json(new { validation = faltan }, statusCode: 412);
    }
    a.activationCode = Random.Shared.Next(100000, 999999).ToString();
    a.activationCodeExpiration = DateTime.Now.AddDays(vigenciaDias);
    lock (estado) afiliaciones[a.deviceIdentifier] = a;
    return Datos(a, "Affiliation");
});

api.MapGet("/DeviceAffiliation/GetAffiliationByDeviceIdentifier/{deviceIdentifier}", (string deviceIdentifier) =>
{
    Afiliacion a;
    lock (estado) afiliaciones.TryGetValue(deviceIdentifier, out a);
    return a == null
        ? Validacion(404, "deviceIdentifier", "Dispositivo no afiliado.")
        : Datos(a, "GetAffiliationByDeviceIdentifier");
});

api.MapPost("/Merchant/GetBanksAvailable", (Pago b) =>
{
    lock (estado)
    {
        if (!Afiliado(b.deviceIdentifier, b.commercialIdentifier))
        {
            return Validacion(412, "deviceIdentifier", "Dispositivo no afiliado al comercio.");
        }
    }
    return Results.Json(new { data = bancos.Select(x => new { name = x.Value, code = x.Key }), operationId = Guid.NewGuid().ToString(), operationName = "GetBanksAvailable" });
});

api.MapPost("/Merchant/CreateDigitalPayment", (Pago p) =>
{
    decimal monto;
    lock (estado)
    {
        if (!Afiliado(p.deviceIdentifier, p.commercialIdentifier))
            return Validacion(412, "deviceIdentifier", "Dispositivo no afiliado al comercio.");
        if (p.beneficiaryPhoneNumber == null || !Regex.IsMatch(p.beneficiaryPhoneNumber, @"^58\d{10}$"))
            return Validacion(412, "beneficiaryPhoneNumber", "Número celular no válido.");
        if (p.beneficiaryIdentification == null || !Regex.IsMatch(p.beneficiaryIdentification, "^[VEJG][0-9]+$"))
            return Validacion(412, "beneficiaryIdentification", "Documento no válido.");
        if (p.beneficiaryBankCode == null || !bancos.ContainsKey(p.beneficiaryBankCode))
            return Validacion(412, "beneficiaryBankCode", "Banco no válido.");
        if (!decimal.TryParse(p.amount, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out monto) || monto <= 0)
            return Validacion(412, "amount", "Monto no válido.");
        int id = pagos.Count + 1;
        var pago = new PagoHecho(id, DateTime.Now.ToString("yyMMdd") + id.ToString("D6"), monto, p.beneficiaryPhoneNumber,
            p.beneficiaryBankCode, p.beneficiaryIdentification, p.commercialIdentifier, DateTime.Today);
        pagos.Add(pago);
        return Results.Json(new { data = pago.Referencia, message = "Pago realizado.", operationId = Guid.NewGuid().ToString(), operationName = "CreateDigitalPayment" });
    }
});

api.MapPost("/Merchant/ValidateDigitalPayment", (Pago p) =>
{
    DateTime fecha;
    if (!DateTime.TryParseExact(p.operationDate, "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out fecha))
    {
        return Results.Json(new { message = "Fecha de operación no válida: " + p.operationDate }, statusCode: 400);
    }
    PagoHecho pago;
    lock (estado)
    {
        pago = pagos.FirstOrDefault(x => x.Comercio == p.commercialIdentifier && x.Referencia == p.reference
            && x.Telefono == p.beneficiaryPhoneNumber && x.Fecha == fecha);
    }
    if (pago == null)
    {
        return Validacion(412, "reference", "No se encontró el pago con esa referencia.");
    }
    return Results.Json(new
    {
        validation = new object[0],
        data = new
        {
            transactionId = pago.TransactionId, amount = pago.Monto, commercialIdentifier = pago.Comercio,
            bankOperationReference = pago.Referencia, createdDate = pago.Fecha, operationMessage = "Pago verificado."
        },
        operationId = Guid.NewGuid().ToString(), operationName = "ValidateDigitalPayment"
    });
});

api.MapPost("/Merchant/GenerateMerchantPaymentReport", (Reporte r) =>
{
    DateTime desde, hasta;
    if (!DateTime.TryParse(r.startDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out desde)
        || !DateTime.TryParse(r.endDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out hasta))
    {
        return Results.Json(new { exception = "Fechas no válidas: " + r.startDate + " - " + r.endDate }, statusCode: 400);
    }
    lock (estado)
    {
        return Results.Json(new { data = pagos.Any(x => x.Comercio == r.commercialIdentifier && x.Fecha >= desde.Date && x.Fecha <= hasta.Date) });
    }
});

app.Run();

class Afiliacion
{
    public string commercialIdentifier { get; set; }
    public string accountingCode { get; set; }
    public string deviceIdentifier { get; set; }
    public string deviceName { get; set; }
    public string deviceType { get; set; }
    public string activationCode { get; set; }
    public DateTime? activationCodeExpiration { get; set; }
}

record Pago(string commercialIdentifier, string deviceIdentifier, string beneficiaryPhoneNumber, string beneficiaryIdentification,
    string beneficiaryBankCode, string amount, string reference, string operationDate);

record Reporte(string commercialIdentifier, string startDate, string endDate);

record PagoHecho(int TransactionId, string Referencia, decimal Monto, string Telefono, string Banco, string Documento, string Comercio, DateTime Fecha);
