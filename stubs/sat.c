/*
 * Stand-in for a manufacturer's SAT library and its fiscal device. It is not
 * the project's code and not a real device: it exports the 14 functions the
 * drivers import and answers, in the device's pipe-separated reply layout,
 * from what it is given and what it has stored. One copy of this library is
 * one device with its own state.
 */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

static char codigo_ativacao[64];
static char cnpj[32];
static int cuf;
static int ativado;
static int bloqueado;
static char tipo_lan[32] = "DHCP";
static char lan_ip[64];
static char *assinatura;
static int vendas;
static char ultima_chave[64];
static char ultimo_dh_cfe[16];
static int venda_cancelavel;
static char ultimo_total[32];
static char ultimo_destinatario[32];

static char *resposta;
static char *logs;
static int ultima_sessao = -1;

static void agora(char dh[15])
{
    time_t t = time(NULL);
    strftime(dh, 15, "%Y%m%d%H%M%S", localtime(&t));
}

static char *base64(const char *texto)
{
    static const char tabela[] = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
    size_t n = strlen(texto), j = 0;
    char *saida = malloc(4 * ((n + 2) / 3) + 1);
    for (size_t i = 0; i < n; i += 3) {
        unsigned long v = (unsigned char)texto[i] << 16;
        if (i + 1 < n) v |= (unsigned char)texto[i + 1] << 8;
        if (i + 2 < n) v |= (unsigned char)texto[i + 2];
        saida[j++] = tabela[(v >> 18) & 63];
        saida[j++] = tabela[(v >> 12) & 63];
        saida[j++] = i + 1 < n ? tabela[(v >> 6) & 63] : '=';
        saida[j++] = i + 2 < n ? tabela[v & 63] : '=';
    }
    saida[j] = 0;
    return saida;
}

/* Appends one line to the log: yyyyMMddHHmmss|communication|type|message */
static void registrar(const char *comando, const char *codigo)
{
    char dh[15], linha[160];
    agora(dh);
    snprintf(linha, sizeof linha, "%s|SAT|%s|%s %s\n", dh, strcmp(codigo + 2, "000") ? "erro" : "info", comando, codigo);
    size_t n = logs ? strlen(logs) : 0;
    logs = realloc(logs, n + strlen(linha) + 1);
    strcpy(logs + n, linha);
}

/* Builds the reply "sessao|codigo|..."; it stays as the last session's reply until the next one. */
static const char *responder(int sessao, const char *comando, const char *codigo, const char *formato, ...)
{
    va_list args;
    va_start(args, formato);
    int n = vsnprintf(NULL, 0, formato, args);
    va_end(args);
    char *resto = malloc(n + 1);
    va_start(args, formato);
    vsnprintf(resto, n + 1, formato, args);
    va_end(args);

    free(resposta);
    resposta = malloc(n + strlen(codigo) + 16);
    sprintf(resposta, "%d|%s|%s", sessao, codigo, resto);
    free(resto);

    registrar(comando, codigo);
    ultima_sessao = sessao;
    return resposta;
}

/* Refuses a command while the device is not activated or for another activation code. */
static const char *recusar(int sessao, const char *comando, const char *faixa, const char *codigo)
{
    char retorno[8];
    /* Sale and cancel replies carry a warning code before the message. */
    const char *advertencia = strcmp(faixa, "06") && strcmp(faixa, "07") ? "" : "0000|";
    if (!ativado) {
        snprintf(retorno, sizeof retorno, "%s002", faixa);
        return responder(sessao, comando, retorno, "%sSAT ainda nao ativado||", advertencia);
    }
    if (!codigo || strcmp(codigo, codigo_ativacao)) {
        snprintf(retorno, sizeof retorno, "%s001", faixa);
        return responder(sessao, comando, retorno, "%sCodigo de ativacao invalido||", advertencia);
    }
    return NULL;
}

/* Copies the text of the first <tag> element found from inicio on, or returns NULL. */
static const char *elemento(const char *inicio, const char *tag, char *valor, size_t tamanho)
{
    char abre[64], fecha[64];
    snprintf(abre, sizeof abre, "<%s>", tag);
    snprintf(fecha, sizeof fecha, "</%s>", tag);
    const char *a = inicio ? strstr(inicio, abre) : NULL;
    const char *f = a ? strstr(a, fecha) : NULL;
    if (!f) return NULL;
    a += strlen(abre);
    size_t n = (size_t)(f - a) < tamanho - 1 ? (size_t)(f - a) : tamanho - 1;
    memcpy(valor, a, n);
    valor[n] = 0;
    return f;
}

/* CF-e key: cUF, AAMM, CNPJ, model 59, serial, CF-e number, code and check digit. */
static void gerar_chave(char chave[48], unsigned numero)
{
    char digitos[45], aamm[5];
    time_t t = time(NULL);
    strftime(aamm, sizeof aamm, "%y%m", localtime(&t));
    snprintf(digitos, sizeof digitos, "%02u%.4s%014lld59%09d%06u%06u", (unsigned)cuf % 100, aamm, atoll(cnpj) % 100000000000000LL, 900000001, numero % 1000000, numero * 7919 % 1000000);
    int soma = 0, peso = 2;
    for (int i = 42; i >= 0; i--) {
        soma += (digitos[i] - '0') * peso;
        peso = peso == 9 ? 2 : peso + 1;
    }
    int dv = 11 - soma % 11;
    snprintf(chave, 48, "CFe%.43s%d", digitos, dv >= 10 ? 0 : dv);
}

const char *AtivarSAT(int numeroSessao, int subComando, const char *codigoDeAtivacao, const char *CNPJ, int cUF)
{
    if (subComando == 1) {
        if (ativado)
            return responder(numeroSessao, "AtivarSAT", "04003", "SAT ja ativado||");
        snprintf(codigo_ativacao, sizeof codigo_ativacao, "%s", codigoDeAtivacao ? codigoDeAtivacao : "");
        snprintf(cnpj, sizeof cnpj, "%s", CNPJ ? CNPJ : "");
        cuf = cUF;
        ativado = 1;
        return responder(numeroSessao, "AtivarSAT", "04000", "Ativado corretamente||");
    }
    const char *recusa = recusar(numeroSessao, "AtivarSAT", "04", codigoDeAtivacao);
    if (recusa) return recusa;
    return responder(numeroSessao, "AtivarSAT", "04006", "CSR ICP-BRASIL criado com sucesso|||CN=%s,O=SAT,C=BR", cnpj);
}

const char *AssociarAssinatura(int numeroSessao, const char *codigoDeAtivacao, const char *CNPJvalue, const char *assinaturaCNPJs)
{
    const char *recusa = recusar(numeroSessao, "AssociarAssinatura", "13", codigoDeAtivacao);
    if (recusa) return recusa;
    if (!assinaturaCNPJs || !*assinaturaCNPJs)
        return responder(numeroSessao, "AssociarAssinatura", "13003", "Assinatura invalida||");
    free(assinatura);
    assinatura = strdup(assinaturaCNPJs);
    return responder(numeroSessao, "AssociarAssinatura", "13000", "Assinatura do AC registrada||");
}

const char *AtualizarSoftwareSAT(int numeroSessao, const char *codigoDeAtivacao)
{
    const char *recusa = recusar(numeroSessao, "AtualizarSoftwareSAT", "14", codigoDeAtivacao);
    if (recusa) return recusa;
    return responder(numeroSessao, "AtualizarSoftwareSAT", "14000", "Software atualizado com sucesso||");
}

const char *BloquearSAT(int numeroSessao, const char *codigoDeAtivacao)
{
    const char *recusa = recusar(numeroSessao, "BloquearSAT", "16", codigoDeAtivacao);
    if (recusa) return recusa;
    if (bloqueado)
        return responder(numeroSessao, "BloquearSAT", "16003", "SAT ja bloqueado||");
    bloqueado = 1;
    return responder(numeroSessao, "BloquearSAT", "16000", "Equipamento SAT bloqueado com sucesso||");
}

const char *DesbloquearSAT(int numeroSessao, const char *codigoDeAtivacao)
{
    const char *recusa = recusar(numeroSessao, "DesbloquearSAT", "17", codigoDeAtivacao);
    if (recusa) return recusa;
    if (!bloqueado)
        return responder(numeroSessao, "DesbloquearSAT", "17003", "SAT nao esta bloqueado||");
    bloqueado = 0;
    return responder(numeroSessao, "DesbloquearSAT", "17000", "Equipamento SAT desbloqueado com sucesso||");
}

const char *EnviarDadosVenda(int numeroSessao, const char *codigoDeAtivacao, const char *dadosVenda)
{
    const char *recusa = recusar(numeroSessao, "EnviarDadosVenda", "06", codigoDeAtivacao);
    if (recusa) return recusa;
    if (bloqueado)
        return responder(numeroSessao, "EnviarDadosVenda", "06003", "0000|SAT bloqueado||");
    if (!dadosVenda || !*dadosVenda)
        return responder(numeroSessao, "EnviarDadosVenda", "06004", "0000|Dados de venda vazios||");

    double total = 0;
    char quantidade[32], unitario[32];
    for (const char *p = dadosVenda; (p = elemento(p, "qCom", quantidade, sizeof quantidade)) && (p = elemento(p, "vUnCom", unitario, sizeof unitario));)
        total += strtod(quantidade, NULL) * strtod(unitario, NULL);

    char destino[1024] = "";
    elemento(dadosVenda, "dest", destino, sizeof destino);
    if (!elemento(destino, "CPF", ultimo_destinatario, sizeof ultimo_destinatario) && !elemento(destino, "CNPJ", ultimo_destinatario, sizeof ultimo_destinatario))
        ultimo_destinatario[0] = 0;

    gerar_chave(ultima_chave, ++vendas);
    agora(ultimo_dh_cfe);
    snprintf(ultimo_total, sizeof ultimo_total, "%.2f", total);
    venda_cancelavel = 1;

    char *arquivo = base64(dadosVenda);
    const char *r = responder(numeroSessao, "EnviarDadosVenda", "06000", "0000|Emitido com sucesso + conteudo notas.|||%s|%s|%s|%s|%s|", arquivo, ultimo_dh_cfe, ultima_chave, ultimo_total, ultimo_destinatario);
    free(arquivo);
    return r;
}

const char *CancelarUltimaVenda(int numeroSessao, const char *codigoDeAtivacao, const char *chave, const char *dadosCancelamento)
{
    const char *recusa = recusar(numeroSessao, "CancelarUltimaVenda", "07", codigoDeAtivacao);
    if (recusa) return recusa;
    if (!venda_cancelavel || !chave || strcmp(chave, ultima_chave))
        return responder(numeroSessao, "CancelarUltimaVenda", "07003", "0000|Chave nao corresponde a ultima venda||");
    venda_cancelavel = 0;

    char dh[15];
    agora(dh);
    char *arquivo = base64(dadosCancelamento ? dadosCancelamento : "");
    const char *r = responder(numeroSessao, "CancelarUltimaVenda", "07000", "0000|Cupom cancelado com sucesso + conteudo CF-eSAT cancelado.|||%s|%s|%s|%s|%s|", arquivo, dh, ultima_chave, ultimo_total, ultimo_destinatario);
    free(arquivo);
    return r;
}

const char *ConfigurarInterfaceDeRede(int numeroSessao, const char *codigoDeAtivacao, const char *dadosConfiguracao)
{
    const char *recusa = recusar(numeroSessao, "ConfigurarInterfaceDeRede", "12", codigoDeAtivacao);
    if (recusa) return recusa;
    if (!dadosConfiguracao || !*dadosConfiguracao)
        return responder(numeroSessao, "ConfigurarInterfaceDeRede", "12003", "Configuracao vazia||");
    if (!elemento(dadosConfiguracao, "tipoLan", tipo_lan, sizeof tipo_lan))
        strcpy(tipo_lan, "DHCP");
    if (!elemento(dadosConfiguracao, "lanIP", lan_ip, sizeof lan_ip))
        lan_ip[0] = 0;
    return responder(numeroSessao, "ConfigurarInterfaceDeRede", "12000", "Rede Configurada com Sucesso||");
}

const char *ConsultarNumeroSessao(int numeroSessao, const char *codigoDeAtivacao, int cNumeroDeSessao)
{
    const char *recusa = recusar(numeroSessao, "ConsultarNumeroSessao", "11", codigoDeAtivacao);
    if (recusa) return recusa;
    if (cNumeroDeSessao != ultima_sessao)
        return responder(numeroSessao, "ConsultarNumeroSessao", "11003", "Sessao nao existe||");
    registrar("ConsultarNumeroSessao", "11000");
    return resposta;
}

const char *ConsultarSAT(int numeroSessao)
{
    return responder(numeroSessao, "ConsultarSAT", "08000", "SAT em operacao||");
}

const char *ConsultarStatusOperacional(int numeroSessao, const char *codigoDeAtivacao)
{
    const char *recusa = recusar(numeroSessao, "ConsultarStatusOperacional", "10", codigoDeAtivacao);
    if (recusa) return recusa;
    char dh[15];
    agora(dh);
    return responder(numeroSessao, "ConsultarStatusOperacional", "10000",
        "Resposta com Sucesso|||900000001|%s|%s|00:00:00:00:00:00|255.255.255.0||||CONECTADO|ALTO|4 GB|%d KB|%s|01.00.00|00.07|%s|%s|%s|%s|%s|20260101|20310101|%d",
        tipo_lan, lan_ip, vendas, dh, ultima_chave, ultima_chave, ultima_chave, ultimo_dh_cfe, dh, bloqueado ? 2 : 0);
}

const char *ExtrairLogs(int numeroSessao, const char *codigoDeAtivacao)
{
    const char *recusa = recusar(numeroSessao, "ExtrairLogs", "15", codigoDeAtivacao);
    if (recusa) return recusa;
    char *arquivo = base64(logs ? logs : "");
    const char *r = responder(numeroSessao, "ExtrairLogs", "15000", "Transferencia completa|||%s", arquivo);
    free(arquivo);
    return r;
}

const char *TesteFimAFim(int numeroSessao, const char *codigoDeAtivacao, const char *dadosVenda)
{
    const char *recusa = recusar(numeroSessao, "TesteFimAFim", "09", codigoDeAtivacao);
    if (recusa) return recusa;
    char dh[15], chave[48], numero[8];
    agora(dh);
    gerar_chave(chave, ++vendas);
    snprintf(numero, sizeof numero, "%06d", vendas % 1000000);
    char *arquivo = base64(dadosVenda ? dadosVenda : "");
    const char *r = responder(numeroSessao, "TesteFimAFim", "09000", "Emitido com sucesso|||%s|%s|%s|%s", arquivo, dh, numero, chave);
    free(arquivo);
    return r;
}

const char *TrocarCodigoDeAtivacao(int numeroSessao, const char *codigoDeAtivacao, const char *opcao, const char *novoCodigo, const char *confNovoCodigo)
{
    const char *recusa = recusar(numeroSessao, "TrocarCodigoDeAtivacao", "18", codigoDeAtivacao);
    if (recusa) return recusa;
    if (!novoCodigo || !confNovoCodigo || strcmp(novoCodigo, confNovoCodigo))
        return responder(numeroSessao, "TrocarCodigoDeAtivacao", "18003", "Codigo de ativacao e confirmacao diferentes||");
    snprintf(codigo_ativacao, sizeof codigo_ativacao, "%s", novoCodigo);
    return responder(numeroSessao, "TrocarCodigoDeAtivacao", "18000", "Codigo de ativacao alterado com sucesso||");
}
