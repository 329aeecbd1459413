/*
 * Checks OrdersBO against the orders of a sample database. It covers filling by customer, reading
 * and writing typed fields on the current row, and the field descriptors that grids bind through.
 * It also checks how a permission key filters those descriptors and that a binary serialization
 * round trip keeps the rows. Each test builds its own OrdersBO, and the expected values are the
 * sample rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using MicroFour.StrataFrame.Business;
using TestTORNELIO;
using Xunit;

/// <summary>
/// OrdersBO against the sample database (StrataFrameSample.sql), loaded by run.sh.
/// </summary>
public class OrdersBOTests
{
    /// <summary>
    /// Turns each row into "pk cust po created version" text. The cast works because enumerating
    /// yields the object itself, moved to each row in turn, and ToArray reads each projection while
    /// the object still stands on that row.
    /// </summary>
    private static string[] Rows(OrdersBO bo)
    {
        return bo.Cast<OrdersBO>().Select(o => o.or_pk + " " + o.or_cust_pk + " " + o.or_ponumber + " " + o.or_Created.ToString("s") + " " + o.or_Version).ToArray();
    }

    [Fact]
    public void FillByCustHoldsExactlyThatCustomersOrders()
    {
        OrdersBO bo = new OrdersBO();
        bo.FillByCust(1001);
        // The second fill clears the table first, so no order of customer 1001 remains among the
        // three expected rows.
        bo.FillByCust(2627);
        Assert.Equal(new[] { "1 2627 PO-2627-A 2009-08-03T10:15:00 1", "3 2627 PO-2627-B 2009-08-11T14:30:00 2", "5 2627 PO-2627-C 2009-08-20T08:05:00 1" }, Rows(bo).OrderBy(r => r));
        // A customer with no orders leaves the table empty rather than keeping the rows of the
        // earlier fill.
        bo.FillByCust(42);
        Assert.Empty(Rows(bo));
    }

    [Fact]
    public void TypedPropertiesReadAndWriteTheCurrentRowAndClearEmptiesIt()
    {
        OrdersBO bo = new OrdersBO();
        bo.FillByCust(1001);
        // After a fill the current row is the first one, here the first order of customer 1001.
        Assert.Equal(2, bo.or_pk);
        Assert.Equal(new DateTime(2009, 8, 4, 9, 0, 0), bo.or_Created);
        bo.or_ponumber = "PO-CHANGED";
        bo.or_Version = 7;
        // The two writes went to the current row, so the first enumerated row shows the changed PO
        // number and version.
        Assert.Equal("2 1001 PO-CHANGED 2009-08-04T09:00:00 7", Rows(bo)[0]);
        bo.Clear();
        Assert.Empty(Rows(bo));
    }

    [Fact]
    public void GridsSeeTheFiveFieldsThroughTheFieldDescriptors()
    {
        OrdersBO bo = new OrdersBO();
        bo.FillByCust(2627);
        PropertyDescriptorCollection fields = TypeDescriptor.GetProperties(bo);
        Assert.Equal(new[] { "or_pk", "or_cust_pk", "or_ponumber", "or_Created", "or_Version" }, fields.Cast<PropertyDescriptor>().Select(f => f.Name));
        Assert.Equal("FieldDescriptor", fields["or_ponumber"].GetType().Name);
        Assert.Equal(typeof(DateTime), fields["or_Created"].PropertyType);
        fields["or_ponumber"].SetValue(bo, "PO-SET");
        Assert.Equal("PO-SET", fields["or_ponumber"].GetValue(bo));
        // A long is not taken for this field: the test expects the setter to throw on the cast
        // rather than convert the value.
        Assert.Throws<InvalidCastException>(() => fields["or_cust_pk"].SetValue(bo, 2627L));
    }

    [Fact]
    public void FieldWithAPermissionKeyIsCheckedAndLeftOutWhenDenied()
    {
        OrdersBO bo = new OrdersBO();
        bo.FieldPermissionKeys["or_ponumber"] = "ViewPONumber";
        try
        {
            // With no CheckFieldSecurity subscriber the permission keeps its default of granted,
            // so the keyed field is still offered.
            Assert.NotNull(TypeDescriptor.GetProperties(bo)["or_ponumber"]);
            List<CheckFieldSecurityEventArgs<OrdersBO.OrdersBOFieldNames>> checks = new List<CheckFieldSecurityEventArgs<OrdersBO.OrdersBOFieldNames>>();
            bo.CheckFieldSecurity += (sender, e) => { checks.Add(e); e.Permission.Granted = false; };
            PropertyDescriptorCollection fields = TypeDescriptor.GetProperties(bo);
            Assert.Null(fields["or_ponumber"]);
            // Only the keyed field goes through the check, so the four fields without a key
            // remain.
            Assert.Equal(4, fields.Count);
            CheckFieldSecurityEventArgs<OrdersBO.OrdersBOFieldNames> check = Assert.Single(checks);
            Assert.Equal(OrdersBO.OrdersBOFieldNames.or_ponumber, check.Field);
            Assert.Equal("ViewPONumber", check.PermissionKey);
        }
        finally
        {
            // Removing the key in finally undoes the change to the dictionary even when an
            // assertion fails.
            bo.FieldPermissionKeys.Remove("or_ponumber");
        }
    }

    [Fact]
    public void LoadedOrdersRoundTripThroughABinaryFormatter()
    {
        OrdersBO bo = new OrdersBO();
        bo.FillByCust(2627);
        BinaryFormatter formatter = new BinaryFormatter();
        MemoryStream stream = new MemoryStream();
        formatter.Serialize(stream, bo);
        stream.Position = 0;
        // The copy must enumerate the same rows in the same order as the original.
        Assert.Equal(Rows(bo), Rows((OrdersBO)formatter.Deserialize(stream)));
    }
}
