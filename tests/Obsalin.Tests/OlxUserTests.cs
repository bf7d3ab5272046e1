/*
 * Checks that Json.NET binds a seller-profile JSON into OlxUser.data field by field. The JSON has
 * snake_case keys, a nested showroom address and an image array.
 */
using Newtonsoft.Json;
using Obsalin;
using Xunit;

public class OlxUserTests
{
    [Fact]
    public void SellerProfileBindsFromSnakeCaseJson()
    {
        var json = @"{""data"": {""id"": 7, ""name"": ""Asha"", ""phone"": ""9876500001"", ""has_phone"": true, ""is_phone_visible"": true,
            ""showroom_address"": {""pincode"": ""560001"", ""addressLine1"": ""MG Road"", ""city"": ""Bengaluru"", ""latitude"": ""12.97""},
            ""images"": [{""id"": 3000000001, ""external_id"": ""img-1"", ""url"": ""http://img/1.jpg"", ""height"": 200}]}}";

        var user = JsonConvert.DeserializeObject<OlxUser>(json).data;

        Assert.Equal(7, user.id);
        Assert.Equal("9876500001", user.phone);
        Assert.True(user.has_phone && user.is_phone_visible);
        // The key is pincode and the property is Pincode; Json.NET falls back to a
        // case-insensitive name match.
        Assert.Equal("560001", user.showroom_address.Pincode);
        Assert.Equal("MG Road", user.showroom_address.addressLine1);
        Assert.Equal("12.97", user.showroom_address.latitude);
        // 3000000001 is above int's maximum, so the image id must be a wider type to bind.
        Assert.Equal(3000000001, user.images[0].id);
        Assert.Equal("img-1", user.images[0].external_id);
    }
}
