/*
 * Converts license objects with AutoMapper and derives a response status from the key and the end
 * time. A new mapper configuration is built on each call to LicenseMapper, and each public method
 * makes one such call. Product codes change form along the way: a list in request and response
 * models, a JSON text in entities and a delimited string in LicenseData. The page overload reuses
 * the single-entity conversion, so paged results get the same status rules.
 */
using AutoMapper;
using GALREVAN.Framework.Common;
using GALREVAN.License.Core;
using GALREVAN.LicenseService.Entities;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace GALREVAN.LicenseService.Models.ModelFactories
{
    public class LicenseModelFactory : ILicenseModelFactory
    {
        /// <summary>
        /// Create
        /// </summary>
        public LicenseResponseModel Create(LicenseEntity license)
        {
            LicenseResponseModel result = LicenseMapper().Map<LicenseResponseModel>(license);
            // A blank or whitespace key means Draft whatever the dates are; only keyed licenses
            // are checked against EndTime.
            if (string.IsNullOrWhiteSpace(result.LicenseKey))
                result.Status = LicenseStatusEnum.Draft;
            else
                result.Status = VerifyLicenseStatus(result.EndTime);
            return result;
        }

        /// <summary>
        /// Create from <see cref="LicenseData"/>
        /// </summary>
        public LicenseResponseModel Create(LicenseData license)
        {
            LicenseResponseModel result = LicenseMapper().Map<LicenseResponseModel>(license);
            // This overload never yields Draft, because LicenseData carries no key check here.
            result.Status = VerifyLicenseStatus(result.EndTime);
            return result;
        }

        /// <summary>
        /// Create
        /// </summary>
        public Pagination<LicenseResponseModel> Create(Pagination<LicenseEntity> licensePage)
        {
            // The page totals, current page and size are copied as they are; only the content is
            // converted.
            Pagination<LicenseResponseModel> result = new(licensePage.TotalRecords, licensePage.CurrentPage, licensePage.PageSize);
            result.Content = licensePage.Content.Select(x => Create(x)).ToList();
            return result;
        }

        public LicenseEntity ConvertToEntity(LicenseRequestModel model)
        {
            return LicenseMapper().Map<LicenseEntity>(model);
        }

        /// <summary>
        /// Convert <see cref="LicenseEntity"/> to <see cref="LicenseData"/>
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public LicenseData ConvertToLicenseData(LicenseEntity entity)
        {
            LicenseData data = LicenseMapper().Map<LicenseData>(entity);
            // Trim runs first, so Name must be non-null. The result then goes through
            // Utils.RemoveVietnameseSign.
            data.Name = Utils.RemoveVietnameseSign(entity.Name.Trim());
            // Digits and hyphens are then stripped, e.g. "Shop-01 " becomes "Shop-01" after the
            // trim and "Shop" after this step.
            data.Name = Regex.Replace(data.Name, @"[0-9\-]", string.Empty);
            return data;
        }

        /// <summary>
        /// Convert <see cref="LicenseRequestModel"/> to <see cref="LicenseData"/>
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public LicenseData ConvertToLicenseData(LicenseRequestModel model)
        {
            return LicenseMapper().Map<LicenseData>(model);
        }

        /// <summary>
        /// Create dependency mapping between <see cref="LicenseData"/>, <see cref="LicenseEntity"/>
        /// </summary>
        /// <returns></returns>
        private IMapper LicenseMapper()
        {
            MapperConfiguration config = new(cfg =>
            {
                // With these two options, null collections and null values stay null rather than
                // becoming empty or default objects. MemberList.None turns off checks for unmapped
                // members.
                cfg.AllowNullCollections = true;
                cfg.AllowNullDestinationValues = true;
                // The string is split on ';' or ',', so "A;B,C" becomes ["A","B","C"].
                cfg.CreateMap<LicenseData, LicenseResponseModel>(MemberList.None).ForMember(dest => dest.ProductCodes, opt => opt.MapFrom(src => src.ProductCodes.Split(new char[] { ';', ',' })));
                // Joining a single-element array returns that element, so the entity's stored text
                // is copied unchanged.
                cfg.CreateMap<LicenseEntity, LicenseData>(MemberList.None).ForMember(dest => dest.ProductCodes, opt => opt.MapFrom(src => string.Join(',', new string[] { src.ProductCodes })));
                cfg.CreateMap<LicenseRequestModel, LicenseData>(MemberList.None).ForMember(dest => dest.ProductCodes, opt => opt.MapFrom(src => string.Join(',', src.ProductCodes)));
                // The entity stores codes as a JSON array text, e.g. ["A","B"], and this line
                // reads that text back into a list.
                cfg.CreateMap<LicenseEntity, LicenseResponseModel>(MemberList.None).ForMember(dest => dest.ProductCodes, opt => opt.MapFrom(src => JsonSerializer.Deserialize<List<string>>(src.ProductCodes, new JsonSerializerOptions { PropertyNameCaseInsensitive = false })));
                // This is the inverse of the entity-to-response map: the request list is written
                // as JSON text.
                cfg.CreateMap<LicenseRequestModel, LicenseEntity>(MemberList.None).ForMember(dest => dest.ProductCodes, opt => opt.MapFrom(src => JsonSerializer.Serialize(src.ProductCodes, new JsonSerializerOptions { PropertyNameCaseInsensitive = false })));
            });
            return config.CreateMapper();
        }

        /// <summary>
        /// Kiểm tra license có hiệu lược hay chưa
        /// </summary>
        /// <param name="endTime"></param>
        /// <returns></returns>
        private LicenseStatusEnum VerifyLicenseStatus(DateTime endTime)
        {
            var now = DateTime.Now;
            // Any end time earlier than the local clock gives Expired.
            if (endTime < now)
                return LicenseStatusEnum.Expired;
            // Within 14 days of the end, ExpirationSoon; e.g. an end 10 days away gives a
            // threshold 4 days ago, so this matches, while an end 20 days away gives Active.
            if (now >= endTime.AddDays(-14))
                return LicenseStatusEnum.ExpirationSoon;
            return LicenseStatusEnum.Active;
        }
    }
}
