/*
 * Checks that the sale's XML parts serialize under the layout's element names and read back
 * unchanged. Most tests fill an object and assert exact XML fragments from Serialize. They then
 * call the Lidos helper, which saves the object to a temporary file and returns it read back both
 * from the string and from that file, so one loop asserts on both reads. Choice fields must come
 * back as their concrete types or chosen element names. These include the ICMS variants, the PIS
 * and COFINS groups, and the CPF or CNPJ choice. Optional groups must stay out of the XML until
 * their required field is set.
 */
using System;
using System.IO;
using Evvinor.SAT.Servico.Envio;
using Xunit;

namespace Evvinor.SAT.Tests
{
    /// <summary>
    /// The parts of the sale XML: serialization under the layout's names and the way back, in memory and through a file.
    /// </summary>
    public class EnvioTests
    {
        /// <summary>
        /// Reads the object back from its XML and from the file it saved itself to.
        /// </summary>
        private static T[] Lidos<T>(string xml, Action<string> salvar, Func<string, T> deserializar, Func<string, T> carregar)
        {
            // A random name under the temp folder gives each call its own file, so runs never read
            // each other's output.
            var arquivo = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            // Saving happens before the reads, so the file holds the object's own output,
            // independent of the xml argument; the two array entries therefore test two separate
            // paths.
            salvar(arquivo);
            try
            {
                // Index 0 is the in-memory read and index 1 the file read; callers loop over both
                // with the same assertions.
                return new[] { deserializar(xml), carregar(arquivo) };
            }
            finally
            {
                // Runs even when deserializar or carregar throws, so no temporary file is left
                // behind by a failing read.
                File.Delete(arquivo);
            }
        }

        [Fact]
        public void SaleItem_com_impostos_vai_ao_XML_e_volta()
        {
            // Product and imposto, with its PisTax and COFINS groups, are read without being
            // created here, so they must already be non-null on a new SaleItem or these lines
            // throw NullReferenceException.
            var item = new SaleItem { nItem = "1" };
            item.Product.cProd = "001";
            item.Product.Quantity = "2.0000";
            item.Product.UnitPrice = "10.00";
            // imposto.Item holds the ICMS wrapper and that wrapper's Item holds the chosen
            // variant; the variant's class decides the inner element name, ICMSSN102 here.
            item.imposto.Item = new envCFeCFeInfCFeDetImpostoICMS { Item = new envCFeCFeInfCFeDetImpostoICMSICMSSN102 { Orig = "0", CSOSN = "102" } };
            item.imposto.PisTax.Item = new envCFeCFeInfCFeDetImpostoPISPISAliq { CST = "01", vBC = "20.00", pPIS = "0.0165", vPIS = "0.33" };
            item.imposto.COFINS.Item = new envCFeCFeInfCFeDetImpostoCOFINSCOFINSAliq { CST = "01", vBC = "20.00", pCOFINS = "0.0760", vCOFINS = "1.52" };

            var xml = item.Serialize();

            // Property Orig goes out as lowercase orig and PisTax as PIS, so element names come
            // from the serializer's mapping, not from property names.
            Assert.Contains("<ICMS><ICMSSN102><orig>0</orig><CSOSN>102</CSOSN></ICMSSN102></ICMS>", xml);
            Assert.Contains("<PIS><PISAliq><CST>01</CST><vBC>20.00</vBC><pPIS>0.0165</pPIS><vPIS>0.33</vPIS></PISAliq></PIS>", xml);
            Assert.Contains("<COFINS><COFINSAliq><CST>01</CST><vBC>20.00</vBC><pCOFINS>0.0760</pCOFINS><vCOFINS>1.52</vCOFINS></COFINSAliq></COFINS>", xml);
            // PISST was never filled, so its group must be absent; the next test pins down when it
            // appears.
            Assert.DoesNotContain("PISST", xml);

            // Both reads must rebuild the nested choice objects as their concrete classes, which
            // the chained Assert.IsType calls check level by level.
            foreach (var lido in Lidos(xml, item.SaveToFile, SaleItem.Deserialize, SaleItem.LoadFromFile))
            {
                Assert.Equal("1", lido.nItem);
                Assert.Equal("2.0000", lido.Product.Quantity);
                Assert.Equal("102", Assert.IsType<envCFeCFeInfCFeDetImpostoICMSICMSSN102>(Assert.IsType<envCFeCFeInfCFeDetImpostoICMS>(lido.imposto.Item).Item).CSOSN);
                Assert.Equal("0.33", Assert.IsType<envCFeCFeInfCFeDetImpostoPISPISAliq>(lido.imposto.PisTax.Item).vPIS);
                Assert.Equal("1.52", Assert.IsType<envCFeCFeInfCFeDetImpostoCOFINSCOFINSAliq>(lido.imposto.COFINS.Item).vCOFINS);
            }

            // ICMS00 also serializes on its own, with CstCode written as CST, in the order orig,
            // CST, pICMS.
            var icms00 = new envCFeCFeInfCFeDetImpostoICMSICMS00 { Orig = "0", CstCode = "00", pICMS = "18.00" };
            Assert.Contains("<orig>0</orig><CST>00</CST><pICMS>18.00</pICMS>", icms00.Serialize());
            Assert.Equal("0", envCFeCFeInfCFeDetImpostoICMSICMS00.Deserialize(icms00.Serialize()).Orig);
        }

        [Fact]
        public void PISST_so_vai_ao_XML_com_vPIS_e_na_ordem_escolhida()
        {
            var item = new SaleItem();
            // Items and ItemsElementName are parallel arrays: the name at each index picks the
            // element written for the value at the same index.
            item.imposto.PISST.Items = new[] { "20.00", "0.0165" };
            item.imposto.PISST.ItemsElementName = new[] { ItemsChoiceType1.vBC, ItemsChoiceType1.pPIS };

            // Values alone are not enough; without vPIS the whole PISST group is left out.
            Assert.DoesNotContain("PISST", item.Serialize());

            // With vPIS set, the group appears with the chosen elements in array order, followed
            // by vPIS.
            item.imposto.PISST.vPIS = "0.33";
            Assert.Contains("<PISST><vBC>20.00</vBC><pPIS>0.0165</pPIS><vPIS>0.33</vPIS></PISST>", item.Serialize());

            item.imposto.COFINSST.Items = new[] { "3.0000", "0.50" };
            item.imposto.COFINSST.ItemsElementName = new[] { ItemsChoiceType3.qBCProd, ItemsChoiceType3.vAliqProd };
            item.imposto.COFINSST.vCOFINS = "1.50";
            var lido = SaleItem.Deserialize(item.Serialize());
            // The element-name array must come back in the same order after deserialization, or
            // the quantity and rate values would swap meaning.
            Assert.Equal(new[] { ItemsChoiceType3.qBCProd, ItemsChoiceType3.vAliqProd }, lido.imposto.COFINSST.ItemsElementName);
            Assert.Equal("1.50", lido.imposto.COFINSST.vCOFINS);
        }

        [Fact]
        public void SatIssuer_leva_o_endereco_so_com_logradouro()
        {
            var emitente = new SatIssuer { CNPJ = "11222333000181", IE = "111111111111" };
            emitente.enderEmit.City = "Campinas";

            // An address holding only the city is still left out; the group appears only once
            // Street is set.
            Assert.DoesNotContain("enderEmit", emitente.Serialize());

            emitente.enderEmit.Street = "Rua A";
            var xml = emitente.Serialize();
            // Street maps to xLgr and City to xMun.
            Assert.Contains("<enderEmit><xLgr>Rua A</xLgr><xMun>Campinas</xMun></enderEmit>", xml);

            foreach (var lido in Lidos(xml, emitente.SaveToFile, SatIssuer.Deserialize, SatIssuer.LoadFromFile))
            {
                Assert.Equal("11222333000181", lido.CNPJ);
                Assert.Equal("Rua A", lido.enderEmit.Street);
            }
        }

        [Theory]
        [InlineData(ItemChoiceType.CPF, "12345678909")]
        [InlineData(ItemChoiceType.CNPJ, "99888777000166")]
        public void SatRecipient_escolhe_CPF_ou_CNPJ(ItemChoiceType tipo, string documento)
        {
            // ItemElementName picks the tag for the Item value, so the same string is written as
            // either a CPF or a CNPJ element.
            var destinatario = new SatRecipient { Item = documento, ItemElementName = tipo, xNome = "Cliente" };

            var xml = destinatario.Serialize();
            // The enum member's name is used as the tag text, so the names of the ItemChoiceType
            // members must equal the element names.
            Assert.Contains($"<{tipo}>{documento}</{tipo}><xNome>Cliente</xNome>", xml);

            foreach (var lido in Lidos(xml, destinatario.SaveToFile, SatRecipient.Deserialize, SatRecipient.LoadFromFile))
            {
                // Deserializing must restore which element was read, not only its value.
                Assert.Equal(tipo, lido.ItemElementName);
                Assert.Equal(documento, lido.Item);
            }
        }

        [Fact]
        public void DeliveryAddress_vai_ao_XML_e_volta()
        {
            var endereco = new DeliveryAddress { Street = "Rua B", Number = "10", City = "Santos", UF = "SP" };

            var xml = endereco.Serialize();
            // Number maps to nro; the fields must appear in this order.
            Assert.Contains("<xLgr>Rua B</xLgr><nro>10</nro><xMun>Santos</xMun><UF>SP</UF>", xml);

            foreach (var lido in Lidos(xml, endereco.SaveToFile, DeliveryAddress.Deserialize, DeliveryAddress.LoadFromFile))
            {
                Assert.Equal("Rua B", lido.Street);
                Assert.Equal("SP", lido.UF);
            }
        }
    }
}
