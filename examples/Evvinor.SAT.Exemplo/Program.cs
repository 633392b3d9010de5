using System;
using System.IO;
using Evvinor.SAT;
using Evvinor.SAT.Enuns;
using Evvinor.SAT.Servico.Retorno;
using Evvinor.SAT.Utility;

// Uso: <fabricante> <código de ativação> <CNPJ> <arquivo XML da venda>
// Ativa o equipamento, consulta-o e envia a venda, imprimindo cada resposta em XML.
var fabricante = args[0].ToEnum<Fabricante>();
var sat = new SAT(fabricante, args[1]);

Console.WriteLine(new AtivarSATResponse(sat.AtivarSAT(1, args[2], 35)).ToXML());
Console.WriteLine(new ConsultarSATResponse(sat.ConsultarSAT()).ToXML());
Console.WriteLine(new EnviarDadosVendaResponse(sat.EnviarDadosVenda(File.ReadAllText(args[3]))).ToXML());
